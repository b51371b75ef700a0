/*
 * Lobby effect text and sprite names; both lists are untyped and start empty, and IsImg starts
 * false.
 */
using UnityEngine;
using System.Collections;

public class ZBLobbyEffectInfo
{
	public int EffectID;
	public string CoreDesc;
	public ArrayList DescArray;
	public ArrayList SpriteNameArray;
	public bool IsImg;
	
	public ZBLobbyEffectInfo()
	{
		EffectID = 0;
		CoreDesc = string.Empty;
		DescArray = new ArrayList();
		SpriteNameArray = new ArrayList();
		IsImg = false;		
	}
};
