/*
 * Holds four groups of coin request fields as plain data classes and turns each group into one
 * string. Each GetFormatedString starts from an empty string and hands every field, in declaration
 * order, to HSPUnityPlugin's AddStringValue, AddLongValue or AddIntValue helpers, which extend
 * that string through a ref parameter. The classes share no state and keep nothing between calls,
 * so a result reflects only the field values at call time.
 */
using UnityEngine;

/// <summary>
/// The caller sets the fields directly. The empty constructor leaves the strings null and the
/// numbers zero until then.
/// </summary>
public class HSPChargeCoinData
{
	public string chnl;
	public long memberNo;
	public string pgId;
	public string coinType;
	public int payAmt;
	public string location;
	public string title;
	public string memo;
	public string mgrId;
	public string svcInf;
	public string chkDup;
	public string reserved;

	public HSPChargeCoinData ()
	{
	}

	/// <summary>
	/// The order of helper calls fixes where each field lands in the output, so adding, removing or
	/// reordering a call shifts every later position. The long and int fields go through the helper
	/// that matches their type.
	/// </summary>
	public string GetFormatedString ()
	{
		string str = string.Empty;
		HSPUnityPlugin.AddStringValue (ref str, this.chnl);
		HSPUnityPlugin.AddLongValue (ref str, this.memberNo);
		HSPUnityPlugin.AddStringValue (ref str, this.pgId);
		HSPUnityPlugin.AddStringValue (ref str, this.coinType);
		HSPUnityPlugin.AddIntValue (ref str, this.payAmt);
		HSPUnityPlugin.AddStringValue (ref str, this.location);
		HSPUnityPlugin.AddStringValue (ref str, this.title);
		HSPUnityPlugin.AddStringValue (ref str, this.memo);
		HSPUnityPlugin.AddStringValue (ref str, this.mgrId);
		HSPUnityPlugin.AddStringValue (ref str, this.svcInf);
		HSPUnityPlugin.AddStringValue (ref str, this.chkDup);
		HSPUnityPlugin.AddStringValue (ref str, this.reserved);
		return str;
	}
}

/// <summary>
/// Shares most fields with the charge data, but carries cpId and itemId where pgId was and useAmt
/// where payAmt was.
/// </summary>
public class HSPUseCoinData
{
	public string chnl;
	public long memberNo;
	public string coinType;
	public string cpId;
	public string itemId;
	public int useAmt;
	public string location;
	public string title;
	public string memo;
	public string mgrId;
	public string svcInf;
	public string chkDup;
	public string reserved;

	public HSPUseCoinData ()
	{
	}

	/// <summary>
	/// Appends coinType, cpId, itemId and useAmt after memberNo, in that order.
	/// </summary>
	public string GetFormatedString ()
	{
		string str = string.Empty;
		HSPUnityPlugin.AddStringValue (ref str, this.chnl);
		HSPUnityPlugin.AddLongValue (ref str, this.memberNo);
		HSPUnityPlugin.AddStringValue (ref str, this.coinType);
		HSPUnityPlugin.AddStringValue (ref str, this.cpId);
		HSPUnityPlugin.AddStringValue (ref str, this.itemId);
		HSPUnityPlugin.AddIntValue (ref str, this.useAmt);
		HSPUnityPlugin.AddStringValue (ref str, this.location);
		HSPUnityPlugin.AddStringValue (ref str, this.title);
		HSPUnityPlugin.AddStringValue (ref str, this.memo);
		HSPUnityPlugin.AddStringValue (ref str, this.mgrId);
		HSPUnityPlugin.AddStringValue (ref str, this.svcInf);
		HSPUnityPlugin.AddStringValue (ref str, this.chkDup);
		HSPUnityPlugin.AddStringValue (ref str, this.reserved);
		return str;
	}
}

/// <summary>
/// Query fields for charge history. pageNo and pageSize go through the int helper after the stDt
/// and edDt strings.
/// </summary>
public class HSPChargeCoinHistoryData
{
	public string chnl;
	public long memberNo;
	public string coinType;
	public string stDt;
	public string edDt;
	public int pageNo;
	public int pageSize;
	public string excludePgIds;
	public string reserved;

	public HSPChargeCoinHistoryData ()
	{
	}

	public string GetFormatedString ()
	{
		string str = string.Empty;
		HSPUnityPlugin.AddStringValue (ref str, this.chnl);
		HSPUnityPlugin.AddLongValue (ref str, this.memberNo);
		HSPUnityPlugin.AddStringValue (ref str, this.coinType);
		HSPUnityPlugin.AddStringValue (ref str, this.stDt);
		HSPUnityPlugin.AddStringValue (ref str, this.edDt);
		HSPUnityPlugin.AddIntValue (ref str, this.pageNo);
		HSPUnityPlugin.AddIntValue (ref str, this.pageSize);
		HSPUnityPlugin.AddStringValue (ref str, this.excludePgIds);
		HSPUnityPlugin.AddStringValue (ref str, this.reserved);
		return str;
	}
}

/// <summary>
/// Matches the charge history layout, except that itemId takes the position of excludePgIds.
/// </summary>
public class HSPUseCoinHistoryData
{
	public string chnl;
	public long memberNo;
	public string coinType;
	public string stDt;
	public string edDt;
	public int pageNo;
	public int pageSize;
	public string itemId;
	public string reserved;

	public HSPUseCoinHistoryData ()
	{
	}

	/// <summary>
	/// Appends nine values, in the same order as the charge history formatter apart from itemId.
	/// </summary>
	public string GetFormatedString ()
	{
		string str = string.Empty;
		HSPUnityPlugin.AddStringValue (ref str, this.chnl);
		HSPUnityPlugin.AddLongValue (ref str, this.memberNo);
		HSPUnityPlugin.AddStringValue (ref str, this.coinType);
		HSPUnityPlugin.AddStringValue (ref str, this.stDt);
		HSPUnityPlugin.AddStringValue (ref str, this.edDt);
		HSPUnityPlugin.AddIntValue (ref str, this.pageNo);
		HSPUnityPlugin.AddIntValue (ref str, this.pageSize);
		HSPUnityPlugin.AddStringValue (ref str, this.itemId);
		HSPUnityPlugin.AddStringValue (ref str, this.reserved);
		return str;
	}
}
