/*
 * Maps numeric tutorial IDs to concrete tutorial classes and creates instances on request. The
 * constructor fills a dictionary once through Setup, which calls Set for each ID. NewTutorial then
 * looks the ID up and instantiates the registered type by reflection. ZBTutorialManager calls
 * NewTutorial for both top-level tutorials and sub-tutorials and casts the result to ZBTutorial or
 * ZBSubTutorial, so each ID must be registered with a type of the kind its caller expects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZBTutorialFactory
{
    /// <summary>
    /// ID-to-type table, written only during construction and read by NewTutorial afterwards.
    /// </summary>
    private Dictionary<int, Type> _TutorialTypeDic = new Dictionary<int, Type>();

    /// <summary>
    /// 생성자
    /// </summary>
    public ZBTutorialFactory()
    {
        // Registration has to finish here because NewTutorial has no lazy fallback; an empty table
        // would make every lookup return null.
        Setup();
    }

    private void Set(int tid, Type type)
    {
        // Dictionary.Add throws ArgumentException on a key that is already present, so a repeated
        // ID in Setup makes the constructor throw.
        _TutorialTypeDic.Add(tid, type);
    }

    private void Setup()
    {
        // In this table, four-digit IDs are top-level tutorials and seven-digit IDs are that ID
        // times 1000 plus a step, e.g. 1001 * 1000 + 13 = 1001013. Eight-digit IDs append a 1 to a
        // step, e.g. 1002002 becomes 10020021.
        Set(1001, typeof(ZBTutorial_1001));
        Set(1001001, typeof(ZBTutorial_1001001));
        Set(1001002, typeof(ZBTutorial_1001002));
        Set(1001003, typeof(ZBTutorial_1001003));
        Set(1001004, typeof(ZBTutorial_1001004));
        Set(1001005, typeof(ZBTutorial_1001005));
        Set(1001006, typeof(ZBTutorial_1001006));
        Set(1001007, typeof(ZBTutorial_1001007));
        Set(1001008, typeof(ZBTutorial_1001008));
        Set(1001009, typeof(ZBTutorial_1001009));
        Set(1001010, typeof(ZBTutorial_1001010));
        Set(1001011, typeof(ZBTutorial_1001011));
        Set(1001012, typeof(ZBTutorial_1001012));
        Set(1001013, typeof(ZBTutorial_1001013));

        Set(1002, typeof(ZBTutorial_1002));
        Set(1002001, typeof(ZBTutorial_1002001));
        Set(1002002, typeof(ZBTutorial_1002002));
        Set(10020021, typeof(ZBTutorial_10020021));
        Set(1002003, typeof(ZBTutorial_1002003));
        Set(1002004, typeof(ZBTutorial_1002004));
        Set(1002005, typeof(ZBTutorial_1002005));
        Set(1002006, typeof(ZBTutorial_1002006));
        Set(1002007, typeof(ZBTutorial_1002007));
        Set(1002008, typeof(ZBTutorial_1002008));
        Set(1002009, typeof(ZBTutorial_1002009));
        Set(1002010, typeof(ZBTutorial_1002010));
        Set(1002011, typeof(ZBTutorial_1002011));
        Set(1002012, typeof(ZBTutorial_1002012));
        Set(1002013, typeof(ZBTutorial_1002013));
        Set(1002014, typeof(ZBTutorial_1002014));
        Set(1002015, typeof(ZBTutorial_1002015));

        Set(1099, typeof(ZBTutorial_1099));
        Set(1099001, typeof(ZBTutorial_1099001));
        Set(1099002, typeof(ZBTutorial_1099002));
        Set(1099003, typeof(ZBTutorial_1099003));
        Set(1099004, typeof(ZBTutorial_1099004));
        Set(1099005, typeof(ZBTutorial_1099005));
        Set(1099006, typeof(ZBTutorial_1099006));
        Set(1099007, typeof(ZBTutorial_1099007));
        Set(1099008, typeof(ZBTutorial_1099008));
        Set(1099009, typeof(ZBTutorial_1099009));
        Set(1099010, typeof(ZBTutorial_1099010));
        Set(1099011, typeof(ZBTutorial_1099011));
        Set(1099012, typeof(ZBTutorial_1099012));
        Set(1099013, typeof(ZBTutorial_1099013));


        // IDs 1099014 to 1099019 are not registered, so NewTutorial returns null for them.
        Set(1099020, typeof(ZBTutorial_1099020));
        Set(1099021, typeof(ZBTutorial_1099021));
        Set(1099022, typeof(ZBTutorial_1099022));
        Set(1099023, typeof(ZBTutorial_1099023));
        Set(1099024, typeof(ZBTutorial_1099024));
        Set(1099025, typeof(ZBTutorial_1099025));

        Set(1003, typeof(ZBTutorial_1003));
        Set(1003001, typeof(ZBTutorial_1003001));
        Set(10030011, typeof(ZBTutorial_10030011));
        Set(1003002, typeof(ZBTutorial_1003002));
        Set(10030021, typeof(ZBTutorial_10030021));
        Set(1003003, typeof(ZBTutorial_1003003));
        Set(1003004, typeof(ZBTutorial_1003004));
        Set(10030041, typeof(ZBTutorial_10030041));
        Set(1003005, typeof(ZBTutorial_1003005));
        Set(1003006, typeof(ZBTutorial_1003006));


        Set(1004, typeof(ZBTutorial_1004));
        Set(1004001, typeof(ZBTutorial_1004001));
        Set(1004002, typeof(ZBTutorial_1004002));
        Set(1004003, typeof(ZBTutorial_1004003));
        Set(1004004, typeof(ZBTutorial_1004004));
        Set(1004005, typeof(ZBTutorial_1004005));
        Set(1004006, typeof(ZBTutorial_1004006));
        Set(10040061, typeof(ZBTutorial_10040061));
        Set(1004007, typeof(ZBTutorial_1004007));


        Set(1005, typeof(ZBTutorial_1005));
        Set(1005001, typeof(ZBTutorial_1005001));
        Set(1005002, typeof(ZBTutorial_1005002));
        Set(1005003, typeof(ZBTutorial_1005003));
        Set(1005004, typeof(ZBTutorial_1005004));
        Set(1005005, typeof(ZBTutorial_1005005));
        Set(1005006, typeof(ZBTutorial_1005006));
        Set(1005007, typeof(ZBTutorial_1005007));
        Set(1005008, typeof(ZBTutorial_1005008));
        Set(1005009, typeof(ZBTutorial_1005009));

        Set(1006, typeof(ZBTutorial_1006));
        Set(1006001, typeof(ZBTutorial_1006001));
        Set(1006002, typeof(ZBTutorial_1006002));
        Set(1006003, typeof(ZBTutorial_1006003));
        Set(1006004, typeof(ZBTutorial_1006004));
        Set(10060041, typeof(ZBTutorial_10060041));
        Set(1006005, typeof(ZBTutorial_1006005));
        Set(1006006, typeof(ZBTutorial_1006006));
        Set(1006007, typeof(ZBTutorial_1006007));
        Set(1006008, typeof(ZBTutorial_1006008));
        Set(1006009, typeof(ZBTutorial_1006009));

        Set(1007, typeof(ZBTutorial_1007));
        Set(1007001, typeof(ZBTutorial_1007001));
        Set(1007002, typeof(ZBTutorial_1007002));
    }

    /// <summary>
    /// 튜토리얼 팩토리
    /// </summary>
    public ZBTutorialBase NewTutorial(int tid)
    {
        Type t;
        // An unregistered ID yields null rather than throwing; the manager's NewTutorial and
        // NewSubTutorial treat null as nothing to create.
        if (_TutorialTypeDic.TryGetValue(tid, out t) == false)
        {
            return null;
        }
        // Activator.CreateInstance calls the type's public parameterless constructor, and the
        // as-cast gives null if the registered type does not derive from ZBTutorialBase.
        return (System.Activator.CreateInstance(t)) as ZBTutorialBase;
    }
}
