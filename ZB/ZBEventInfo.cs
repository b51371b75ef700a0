/*
 * Plain record for one event: display text, pricing, product IDs, a shop ID and up to five mission
 * entries.
 */
using UnityEngine;
using System;

public class ZBEventInfo
{
	public int		EventCheckType;
	public int 		Type;
	public string	Title;
	public long		RemainingTime;
	public string	Desc;
	public string	ImgUrl;
	public DateTime CurrentTime;
	public string 	LinkUrl;
	public string	OldPrice;
	public string	NewPrice;
	public int		GemCount;
	public string	OldProductID;
	public string	NewProductID;
	public int		EvenShopID;
	public string	CurrencyCode;
	
	public int MissionSum;
	/// <summary>
	/// The four mission arrays are parallel and fixed at five slots, index i of each describing the
	/// same mission.
	/// </summary>
	public int[] CheckMissionList = new int[5] {0, 0, 0, 0, 0};
	public int[] MissionItemList = new int[5] {0, 0, 0, 0, 0};
	public int[] MissionItemCountList = new int[5] {0, 0, 0, 0, 0};
	public int[] MissionItemValueList = new int[5] {0, 0, 0, 0, 0};	
	
	public ZBEventInfo()
	{
		EventCheckType = 0;
		Type = 0;
		Title = string.Empty;
		RemainingTime = 0;
		Desc = string.Empty;
		OldPrice = string.Empty;
		NewPrice = string.Empty;
		ImgUrl = string.Empty;
		// CurrentTime is taken when the object is built and keeps that value until reassigned.
		CurrentTime = DateTime.Now;
		GemCount = 0;
		EvenShopID = 0;
		CurrencyCode = string.Empty;
		OldProductID = string.Empty;
		NewProductID = string.Empty;
		MissionSum = 0;
		LinkUrl = string.Empty;
	}
};
