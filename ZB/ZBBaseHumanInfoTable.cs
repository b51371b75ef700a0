/*
 * Holds a fixed, in-memory table of human character records keyed by character ID, built in code
 * and read through a single lookup. Setup must run before any lookup finds anything: it empties
 * the shared dictionary, then fills it with records whose ID, skill ID, gender and, for some, an
 * infection flag are set inline. GetBaseHumanInfo reads that same dictionary, so every caller sees
 * the records from the most recent Setup call.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ZBBaseHumanInfoTable
{
    /// <summary>
    /// Shared by all callers for the life of the program and empty until Setup runs, so a lookup
    /// made before then returns null for every ID.
    /// </summary>
    private static Dictionary<int, ZBBaseHumanInfo> _BaseHumanInfoDic = new Dictionary<int, ZBBaseHumanInfo>();

    // ID로 부터 생존자 정보 얻기
    public static ZBBaseHumanInfo GetBaseHumanInfo(int id)
    {
        ZBBaseHumanInfo info = null;
        // TryGetValue avoids an exception on a missing key. An unknown ID, or a lookup before
        // Setup, yields null, so callers must check the result.
        if(_BaseHumanInfoDic.TryGetValue(id, out info))
        {
            return info;
        }else   
        {
            return null;
        }
        
    }

    private static void AddBaseHumanInfo(ZBBaseHumanInfo info)
    {
        // Dictionary.Add throws ArgumentException if the CharID is already present, so each record
        // added in one Setup pass needs a distinct CharID. The 32 IDs below are all different.
        _BaseHumanInfoDic.Add(info.CharID, info);
    }

    // 초기화
    private static void Init()
    {
        // Clearing first is what lets Setup be called again without Add throwing on the IDs left
        // over from the previous pass.
        _BaseHumanInfoDic.Clear();
    }

    // 셋업
    public static void Setup()
    {
        // Order matters: Init has to run before the fill steps, or a second Setup would re-add
        // existing IDs and throw.
        Init();

        SetupHumanInfo();
        SetupEtcHumanInfo();
    }

    private static void SetupHumanInfo()
    {
        // 감염 연구원
        ZBBaseHumanInfo t_info = new ZBBaseHumanInfo();
        // ZBBaseHumanInfo is a reference type, since null can be returned for it. Records are
        // stored by reference, so a caller that edits a returned record changes what every later
        // lookup sees.
        t_info.CharID = 210001;
        // This record and the next use SkillID 0, while every later record repeats its CharID as
        // its SkillID.
        t_info.SkillID = 0;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);



        // 감염 연구원 (여성)
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 220001;
        t_info.SkillID = 0;
        t_info.Gender = ECharGender.Woman;
        AddBaseHumanInfo(t_info);


        // 생물학전문
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 230001;
        t_info.SkillID = 230001;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        // 생물학개발자
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 250001;
        t_info.SkillID = 250001;
        t_info.Gender = ECharGender.Woman;
        AddBaseHumanInfo(t_info);


        // 요원
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 260001;
        t_info.SkillID = 260001;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        // 경호원
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 260002;
        t_info.SkillID = 260002;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        // 감염 제대병
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 240001;
        t_info.SkillID = 240001;
        t_info.Gender = ECharGender.Woman;
        AddBaseHumanInfo(t_info);


        // 의료진
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 230002;
        t_info.SkillID = 230002;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        // 군인
        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 220002;
        t_info.SkillID = 220002;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);



        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 230003;
        t_info.SkillID = 230003;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);


        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 230004;
        t_info.SkillID = 230004;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 230005;
        t_info.SkillID = 230005;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 240002;
        t_info.SkillID = 240002;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 240003;
        t_info.SkillID = 240003;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 220011;
        t_info.SkillID = 220011;
        t_info.Gender = ECharGender.Woman;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 250003;
        t_info.SkillID = 250003;
        t_info.Gender = ECharGender.Man;
        // Only this record, 200038 and 200043 through 200048 set bNotInfected. The rest keep
        // whatever value the class gives the field by default.
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        // IDs 200038 to 200053 run consecutively with no gaps.
        t_info.CharID = 200038;
        t_info.SkillID = 200038;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200039;
        t_info.SkillID = 200039;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200040;
        t_info.SkillID = 200040;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200041;
        t_info.SkillID = 200041;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200042;
        t_info.SkillID = 200042;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200043;
        t_info.SkillID = 200043;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200044;
        t_info.SkillID = 200044;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200045;
        t_info.SkillID = 200045;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);


        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200046;
        t_info.SkillID = 200046;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200047;
        t_info.SkillID = 200047;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200048;
        t_info.SkillID = 200048;
        t_info.Gender = ECharGender.Man;
        t_info.bNotInfected = true;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200049;
        t_info.SkillID = 200049;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200050;
        t_info.SkillID = 200050;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200051;
        t_info.SkillID = 200051;
        t_info.Gender = ECharGender.Woman;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200052;
        t_info.SkillID = 200052;
        t_info.Gender = ECharGender.Woman;
        AddBaseHumanInfo(t_info);

        t_info = new ZBBaseHumanInfo();
        t_info.CharID = 200053;
        t_info.SkillID = 200053;
        t_info.Gender = ECharGender.Man;
        AddBaseHumanInfo(t_info);
    }

    private static void SetupEtcHumanInfo()
    {
    }

}
