/*
 * Holds one owned soul whose grade, power level, value, sprite and color are all derived from its
 * type and experience. Setting Exp looks these up through ZBBaseSoulInfoTable.GetPowSoulInfo, so
 * SoulType must be set first; until then Grade is 1, the sprite empty and the color white.
 */
using UnityEngine;

public class ZBSoulInfo
{
	public int SoulIndex;
	public long GetNum;
	
	public int SoulType;
	// 영혼 경험치.
	int _Exp;
	
	int _PowLevel;
	float _SoulValue;
	int _Grade = 1;
	string _SoulSprite = string.Empty;
	Color _SoulColor = Color.white;
	
	public int Exp
	{
		get{ return _Exp; }
		set
		{
			_Exp = value;
			ZBPowSoulInfo psi;
			ZBBaseSoulInfoTable.GetPowSoulInfo(this.SoulType, _Exp, out psi);

			_Grade		= psi.Grade;
			_PowLevel	= psi.PowLevel;
			_SoulValue	= psi.SoulValue;
			_SoulSprite	= psi.SoulSprite;
			_SoulColor	= psi.SoulColor;
		}
	}
	
	public int Grade { get{return _Grade; } }
	public int PowLevel { get{ return _PowLevel; } }
	public float SoulValue{ get{ return _SoulValue; } }
	public string SoulSprite{ get{ return _SoulSprite; } }
	public Color SoulColor{ get{ return _SoulColor; } }
	
	/// <summary>
	/// Grades 1 to 4 have a fixed price in gold or, when bGold is false, in the other currency; any
	/// other grade costs 0.
	/// </summary>
	public int UnInstallPrice( bool bGold )
	{
		int iPrice = 0;
		if(bGold)
		{
			switch(Grade)
			{
				case 1: iPrice = 1500; break;
				case 2: iPrice = 5000; break;
				case 3: iPrice = 20000; break;
				case 4: iPrice = 50000; break;
			}
		}
		else
		{
			switch(Grade)
			{
				case 1: iPrice = 3; break;
				case 2: iPrice = 10; break;
				case 3: iPrice = 30; break;
				case 4: iPrice = 90; break;
			}
		}

		return iPrice;
	}
	
	private static string[] GRADE_STR = new string[]{"D","C","B","A","S","SS"};
	
	public static string GradeToStr(int grade)
	{
		// Grade 1 maps to the first label; out-of-range grades clamp to the ends, e.g. 0 gives the
		// first label and 9 the last.
		int index = Mathf.Clamp(grade-1, 0, GRADE_STR.Length-1);
		return GRADE_STR[index];
	}
	public static string GetGradeStr(ZBSoulInfo si)
	{
		if(si == null) return string.Empty;
		int index = Mathf.Clamp(si.Grade-1, 0, GRADE_STR.Length-1);
		string str = GRADE_STR[index] + ZBStringTable.Get("GRADE");//"등급";
		// A positive power level is appended, e.g. grade 3 with power level 2 gives the B label,
		// the localized grade word, then "(+2)".
		if(si.PowLevel > 0)
		{
			str += "(+" + si.PowLevel.ToString() + ")";
		}
		return str;
	}
	public static string GetGradeStr(ZBPowSoulInfo psi)
	{
		int index = Mathf.Clamp(psi.Grade-1, 0, GRADE_STR.Length-1);
		string str = GRADE_STR[index] + ZBStringTable.Get("GRADE");//"등급";
		if(psi.PowLevel > 0)
		{
			str += "(+" + psi.PowLevel.ToString() + ")";
		}
		return str;
	}
};
