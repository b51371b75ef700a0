/*
 * Maps a soul's accumulated experience to a grade from 1 to 4 and a power level from 0 to 5 using
 * one fixed threshold grid. It then turns that pair into a stat value, sprite, color and upgrade
 * cost. Per-type data (sprite names and a value grid with the same 4 by 6 shape as the thresholds)
 * lives in a shared dictionary that Setup clears and refills. Type-based lookups return null,
 * empty or default results until Setup has run. The threshold, color and cost tables are shared by
 * every type.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ZBBaseSoulInfoTable
{
    private static Dictionary<int, ZBBaseSoulInfo> _BaseSoulInfoDic = new Dictionary<int, ZBBaseSoulInfo>();

    // [grade id, powerlevel]
    private static int[,] _ExpTable = new int[,]{{5, 9, 14, 24, 38, 53}, {69, 86, 104, 124, 146, 170},
        {196, 224, 254, 286, 320, 356}, {394, 434, 476, 520, 566, 631}};
    /// <summary>
    /// Read row by row, the thresholds rise from 5 to 631, so the last cell is the highest. MaxExp
    /// is therefore 631, and IsMaxLevel tests against the same cell.
    /// </summary>
    public static int MaxExp { get { return _ExpTable[_ExpTable.GetLength(0)-1, _ExpTable.GetLength(1)-1]; } }

    private static Color[] _ColorTable = new Color[] { new Color(1f, 1f, 1f), new Color(60 / 255f, 1f, 97 / 255f),
        new Color(29 / 255f, 167 / 255f, 1f), new Color(1f, 115 / 255f, 12 / 255f) };
    private static string[] _ColorStrTable = new string[] { "ffffff", "3cff61", "1da7ff", "ff730c" };

    // [grade id, powerlevel]
    private static int[,] _PowCost = new int[,]{{300, 800, 1300, 1800, 2600, 3400}, {4100, 4900, 6000, 7100, 8200, 9600}, {10900, 12300, 14000, 15700, 17700, 19700}, {21600, 23900, 26200, 28800, 31400, 34300}};
    /// <summary>
    /// The cost grid has the same 4 by 6 shape as the threshold grid and is indexed the same way.
    /// Its first cell, 300, is the cheapest cost.
    /// </summary>
    public static int MinPowCost { get { return _PowCost[0, 0]; } }

    // soulExp -> grade
    public static int GetSoulGrade(int soulExp)
    {
        // Scans grades from the highest down and returns the first whose starting threshold
        // soulExp reaches. For 100, grade 4 needs 394 and grade 3 needs 196, but grade 2 needs
        // only 69, so it returns 2. Row 0 is never tested, so anything below 69, including
        // negatives, is grade 1.
        for(int g = _ExpTable.GetLength(0) - 1; g > 0; g--)
        {
            if(soulExp >= _ExpTable[g, 0])
            {
                return (g+1);
            }
        }
        return 1;
    }

    // soulExp -> powerlevel
    public static int GetSoulPowLevel(int soulExp)
    {
        int gradeId = GetSoulGrade(soulExp);
        int g = gradeId - 1;

        // Searches only within the grade's row, highest level first. For 100, in row {69, 86, 104,
        // ...} the first threshold reached is 86 at index 1, so the level is 1. Index 0 is the
        // fallback, so a grade 1 soul reaches level 1 only at 9.
        for(int p = _ExpTable.GetLength(1) - 1; p > 0; p--)
        {
            if(soulExp >= _ExpTable[g, p])
            {
                return p;
            }
        }
        return 0;
    }

    // soulExp -> grade & powLevel
    public static void GetSoulGradeAndPowLevel(int soulExp, out int grade, out int powLevel)
    {
        grade = GetSoulGrade(soulExp);
        // Runs the same two scans as the separate methods in one call, so the grade is worked out
        // once.
        powLevel = 0;

        int g = grade - 1;
        for (int p = _ExpTable.GetLength(1) - 1; p > 0; p--)
        {
            if (soulExp >= _ExpTable[g, p])
            {
                powLevel = p;
                break;
            }
        }
    }

    public static void GetPowSoulInfo(int soulType, int soulExp, out ZBPowSoulInfo psi)
    {
        psi = new ZBPowSoulInfo();

        ZBBaseSoulInfo t_info = GetBaseSoulInfo(soulType);
        // An unknown type returns with psi left exactly as constructed.
        if (t_info == null) return;

        GetSoulGradeAndPowLevel(soulExp, out psi.Grade, out psi.PowLevel);

        // Grade is 1 to 4 and level is 0 to 5, so these indexes fit only if each type's ValueTable
        // is 4 by 6 and SpriteNames has four entries. For type 606011 at 100 experience, this
        // gives ValueTable[1, 1] = 0.45 and the second sprite.
        psi.SoulValue = t_info.ValueTable[psi.Grade - 1, psi.PowLevel];
        psi.SoulSprite = t_info.SpriteNames[psi.Grade - 1];
        psi.SoulColor = _ColorTable[psi.Grade - 1];
    }

    public static void GetExpSectionMinMax(int soulExp, out int minExp, out int maxExp)
    {
        int gcount = _ExpTable.GetLength(0) - 1;
        int pcount = _ExpTable.GetLength(1) - 1;

        // Returns the two thresholds around soulExp. Below 9 the lower bound is given as 0 rather
        // than 5, and at or past 631 the upper bound is int.MaxValue.
        if(soulExp < _ExpTable[0, 1])
        {
            minExp = 0;
            maxExp = _ExpTable[0, 1];
            return;
        }
        if (soulExp >= _ExpTable[gcount, pcount])
        {
            minExp = _ExpTable[gcount, pcount];
            maxExp = int.MaxValue;
            return;
        }

        maxExp = minExp = 0;

        // Walks the grid row by row and relies on that order being ascending. minExp tracks the
        // last threshold not above soulExp until the first larger one becomes maxExp, so 100 gives
        // 86 and 104.
        for(int g = 0; g <= gcount; g++)
        {
            for(int p = 0; p <= pcount; p++)
            {
                if(_ExpTable[g, p] > soulExp)
                {
                    maxExp = _ExpTable[g, p];
                    return;
                }
                minExp = _ExpTable[g, p];
            }
        }
    }

    public static string GetSoulSpriteName(int soulType, int soulGrade)
    {
        ZBBaseSoulInfo t_info = GetBaseSoulInfo(soulType);
        if (t_info != null)
        {
            // Clamping accepts any grade: 0 or a negative gives the first sprite, and anything
            // above the count gives the last.
            int gradeIndex = Mathf.Clamp(soulGrade - 1, 0, t_info.SpriteNames.Length - 1);
            return t_info.SpriteNames[gradeIndex];
        }
        else
        {
            return string.Empty;
        }
    }

    public static string GetSoulColorStr(int soulGrade)
    {
        // Each string is the hex RGB of the _ColorTable entry at the same index, so the two tables
        // must change together.
        int gradeIndex = Mathf.Clamp(soulGrade -1, 0, _ColorStrTable.Length -1);
        return _ColorStrTable[gradeIndex];
    }

    public static int GetSoulPowCost(int soulGrade, int powLevel)
    {
        // Both indexes are clamped, so out-of-range input picks the nearest edge cost. Grade 2 at
        // level 1 gives 4900.
        int gradeIndex = Mathf.Clamp(soulGrade - 1, 0, _PowCost.GetLength(0) - 1);
        int powIndex = Mathf.Clamp(powLevel, 0, _PowCost.GetLength(1) - 1);
        return _PowCost[gradeIndex, powIndex];
    }

    public static bool IsMaxLevel(int soulExp)
    {
        return soulExp >= _ExpTable[_ExpTable.GetLength(0) - 1, _ExpTable.GetLength(1) - 1];
    }

    // 소울 타입으로 부터 소울 정보 얻기
    public static ZBBaseSoulInfo GetBaseSoulInfo(int soulType)
    {
        ZBBaseSoulInfo info = null;
        if (_BaseSoulInfoDic.TryGetValue(soulType, out info))
            return info;
        return null;
    }


    private static void AddBaseSoulInfo(ZBBaseSoulInfo info)
    {
        // Add throws on a repeated SoulType. Init's clearing prevents that when Setup runs again.
        _BaseSoulInfoDic.Add(info.SoulType, info);
    }

    // 초기화
    private static void Init()
    {
        _BaseSoulInfoDic.Clear();
    }

    public static void Setup()
    {
        // Registers three types, each with four sprite names and a 4 by 6 value grid that
        // GetPowSoulInfo indexes by grade and level.
        Init();

        // 생명력
        AddBaseSoulInfo(new ZBBaseSoulInfo() { 
            SoulType = 606011,
            SpriteNames = new string[] { "ico_dna_viability", "ico_dna_viability2", "ico_dna_viability3", "ico_dna_viability4" },
            ValueTable = new float[,] { { 0.10f, 0.15f, 0.20f, 0.25f, 0.30f, 0.35f }, { 0.40f, 0.45f, 0.50f, 0.55f, 0.60f, 0.65f }, 
                { 0.70f, 0.75f, 0.80f, 0.85f, 0.90f, 0.95f }, { 1.00f, 1.05f, 1.10f, 1.15f, 1.20f, 1.25f } } });

        // 감염력
        AddBaseSoulInfo(new ZBBaseSoulInfo()
        {
            SoulType = 606012,
            SpriteNames = new string[] { "ico_dna_infectivity", "ico_dna_infectivity2", "ico_dna_infectivity3", "ico_dna_infectivity4" },
            ValueTable = new float[,] { { 2.00f, 2.50f, 3.00f, 3.50f, 4.00f, 4.50f }, { 5.00f, 5.50f, 6.00f, 6.50f, 7.00f, 7.50f }, 
                { 8.00f, 8.50f, 9.00f, 9.50f, 10f, 10.5f }, { 11f, 11.5f, 12f, 12.5f, 13f, 13.5f } } });

        // 복구력
        AddBaseSoulInfo(new ZBBaseSoulInfo()
        {
            SoulType = 606013,
            SpriteNames = new string[] { "ico_dna_spAt", "ico_dna_spAt2", "ico_dna_spAt3", "ico_dna_spAt4" },
            ValueTable = new float[,] { { 0.05f, 0.10f, 0.15f, 0.20f, 0.25f, 0.30f }, { 0.35f, 0.40f, 0.45f, 0.50f, 0.55f, 0.60f },
                { 0.65f, 0.70f, 0.75f, 0.80f, 0.85f, 0.90f }, { 0.95f, 1.00f, 1.05f, 1.10f, 1.15f, 1.20f } } });

    }
}
