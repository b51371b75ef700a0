/*
 * Stores four camera settings keyed 0 to 3 in a static dictionary that Setup fills after Init
 * clears it. GetCameraInfo returns null for any other key, or before Setup.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ZBCameraInfoTable
{
	private static Dictionary<int,ZBCameraInfo> _CameraInfoDic = new Dictionary<int,ZBCameraInfo>();
	
	public static ZBCameraInfo GetCameraInfo(int id)
	{
		ZBCameraInfo info;
		if (_CameraInfoDic.TryGetValue(id,out info))
		{
			return info;	
		}
		
		return null;
	}
	
	private static void AddCameraInfo(int id, ZBCameraInfo info)
	{
		_CameraInfoDic.Add(id,info);
	}
	
	
	private static void Init()
	{
		_CameraInfoDic.Clear();
	}
	
	//在此配置静态数据表
	public static void Setup()
	{
		Init();
		ZBCameraInfo info;
	
		info = new ZBCameraInfo();
		info.Pos = new Vector2(8, 8);
		// All four entries share Pos (8, 8); only PixelsPerMeter changes, falling 27, 23, 18, 13
		// as the key rises.
		info.PixelsPerMeter = 27;
		AddCameraInfo(0,info);
		
		info = new ZBCameraInfo();
		info.Pos = new Vector2(8, 8);
		info.PixelsPerMeter = 23;
		AddCameraInfo(1,info);
		
		info = new ZBCameraInfo();
		info.Pos = new Vector2(8, 8);
		info.PixelsPerMeter = 18;
		AddCameraInfo(2,info);
		
		info = new ZBCameraInfo();
		info.Pos = new Vector2(8, 8);
		info.PixelsPerMeter = 13;
		AddCameraInfo(3,info);
	}
}
