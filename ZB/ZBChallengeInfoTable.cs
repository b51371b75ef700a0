/*
 * Builds a fixed, in-memory lookup of challenge records keyed by integer ID and serves them by
 * that ID. Setup first empties the shared static dictionary through Init. It then constructs each
 * ZBChallengeInfo in turn, fills in its description from ZBStringTable, its type, its parameter
 * slots and its reward pair, and stores it through AddChallengeInfo. GetChallengeInfo only reads
 * that dictionary and returns the stored object, or null when the ID is absent. Setup must run
 * before any lookup can succeed, and ZBStringTable must already answer Get at that point; running
 * Setup again rebuilds the whole table from scratch.
 */
using UnityEngine;
using System.Collections.Generic;


    public static class ZBChallengeInfoTable
    {   
        
               
        /// <summary>
        /// This is the single store shared by every method here. It is created when the class is
        /// first touched, so a lookup made before Setup finds it empty and returns null rather than
        /// throwing. Keys are ChallengeID values, and each key maps to exactly one record, because
        /// Add rejects a second value under a key that is already present.
        /// </summary>
        private static Dictionary< int , ZBChallengeInfo> _ChallengeInfoDic = new Dictionary< int , ZBChallengeInfo>();
        
        /// <summary>
        /// Returns the very object that Setup stored, not a copy. Any change a caller makes to its
        /// fields is therefore seen by every later caller for the same ID until Setup rebuilds the
        /// table. An unknown ID, or any ID asked for before Setup has run, yields null, so callers
        /// must check the result. Example: after Setup, GetChallengeInfo(40012) returns the record
        /// whose Param1.IntVal is 7, and GetChallengeInfo(40010) returns null because no entry uses
        /// that ID.
        /// </summary>
        public static ZBChallengeInfo  GetChallengeInfo(int id)
        {
            // This receives the stored reference when the key exists; on a miss TryGetValue sets
            // it to the default, which is never returned because the miss path returns null
            // explicitly.
            ZBChallengeInfo info;
            // TryGetValue does one hash lookup and reports whether the key exists. This avoids the
            // KeyNotFoundException that the dictionary indexer would throw for a missing ID, and
            // it avoids a second lookup that ContainsKey followed by the indexer would cost.
            if(_ChallengeInfoDic.TryGetValue(id ,out info))
            {             
                // This is the hit path: the same instance that AddChallengeInfo inserted, with
                // every field as Setup left it, unless a previous caller has changed it.
                return info;
            }
            // Reached only when the ID is absent. Null is the only miss signal this class gives;
            // there is no exception and no logging.
            return null;
        }
        /// <summary>
        /// Keys the record by its own ChallengeID field, so ChallengeID must be set before this
        /// call. Dictionary.Add throws ArgumentException when the key is already present, so two
        /// entries sharing an ID stop Setup at the second one. Every entry added before that point
        /// stays in the table, and every entry after it is never added.
        /// </summary>
        private static void AddChallengeInfo(ZBChallengeInfo info)
        {
            // A null info would throw here when ChallengeID is read, before Add is reached. Every
            // call in Setup passes a freshly constructed object, so that path is not taken by the
            // shown code.
            _ChallengeInfoDic.Add(info.ChallengeID,info);
        }
        /// <summary>
        /// Empties the dictionary so that a repeated Setup does not hit Add's duplicate-key
        /// exception on IDs stored by the previous run.
        /// </summary>
        private static void Init()
        {
            // Clear keeps the same dictionary instance and drops only its contents. Records handed
            // out before this point stay alive wherever callers hold them, but GetChallengeInfo
            // can no longer reach them; after the rebuild it returns new objects for the same IDs.
            _ChallengeInfoDic.Clear();       
        }
        
        /// <summary>
        /// Must be called before GetChallengeInfo can return anything. Each description is read
        /// from ZBStringTable once, here, and kept in its record, so text loaded into the string
        /// table later is not picked up until Setup runs again. Insertion order has no effect on
        /// lookups, because retrieval is by key only. The 392 IDs run from 40011 to 40984 and come
        /// in groups of four. The four IDs in a group share all digits but the last, which runs 1
        /// to 4.
        /// </summary>
        public static void Setup()
        {
            // This must come first. Without it, a second call to Setup would fail on the very
            // first Add, because 40012 would already be present from the earlier run.
            Init();
			// First group, with IDs 40012, 40013, 40014 and 40011. In each entry the string key is
			// CHALLENGE_ followed by the same digits as ChallengeID, so changing an ID without
			// renaming its key would pair the record with a different text. Reward counts climb
			// across the group: 100, 125, 175, then 275 for the type 102 record. All four rewards
			// use RewardID 601001.
			ZBChallengeInfo	ChallengeInfo0 = new ZBChallengeInfo();
			ChallengeInfo0.ChallengeID = 40012;
			// ZBStringTable.Get is called during Setup for every record, so the string table must
			// be ready before Setup. Whatever Get returns at that moment is what ChallengeDesc
			// holds for the record's lifetime, unless something assigns it again.
			ChallengeInfo0.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40012");
			ChallengeInfo0.ChallengeType = 100;
			// Only the int slot of Param1 is written here. Param2, Param3 and Param4 are left as
			// the ZBChallengeInfo constructor makes them, so code reading this record has to know
			// which slots its type fills.
			ChallengeInfo0.Param1.IntVal  = 7;
			ChallengeInfo0.RewardID = 601001;
			ChallengeInfo0.RewardCount = 100;
					 
			// The record must be complete before this call, because AddChallengeInfo reads
			// ChallengeID to choose the key. Fields set later on the same object would still show
			// through lookups, since the table keeps the reference rather than a snapshot.
			AddChallengeInfo(ChallengeInfo0);
			// This is a new object per entry. Reusing one instance across entries would store the
			// same reference under several keys, and the last writes would overwrite the earlier
			// records.
			ZBChallengeInfo	ChallengeInfo1 = new ZBChallengeInfo();
			ChallengeInfo1.ChallengeID = 40013;
			ChallengeInfo1.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40013");
			ChallengeInfo1.ChallengeType = 100;
			ChallengeInfo1.Param1.IntVal  = 5;
			// Unlike 40012, this type 100 record also sets Param4.IntVal to 220001 beside its
			// Param1 count of 5. Type 100 records in this table therefore come in two shapes, with
			// a Param4 and without one; 220001 appears nowhere else in the table.
			ChallengeInfo1.Param4.IntVal  = 220001;
			ChallengeInfo1.RewardID = 601001;
			ChallengeInfo1.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo1);
			ZBChallengeInfo	ChallengeInfo2 = new ZBChallengeInfo();
			ChallengeInfo2.ChallengeID = 40014;
			ChallengeInfo2.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40014");
			ChallengeInfo2.ChallengeType = 100;
			ChallengeInfo2.Param1.IntVal  = 9;
			ChallengeInfo2.RewardID = 601001;
			ChallengeInfo2.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo2);
			ZBChallengeInfo	ChallengeInfo3 = new ZBChallengeInfo();
			ChallengeInfo3.ChallengeID = 40011;
			ChallengeInfo3.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40011");
			ChallengeInfo3.ChallengeType = 102;
			// Type 102 records fill the float slot of Param1, here 50, and not the int slot.
			// Readers of a type 102 record have to take Param1.FloatVal, the only parameter slot
			// this table writes for that type.
			ChallengeInfo3.Param1.FloatVal  = 50;
			ChallengeInfo3.RewardID = 601001;
			ChallengeInfo3.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo3);
			// Second group, 40022 to 40024 followed by 40021, with the same reward ladder as the
			// first group: 100, 125, 175 and 275, all under RewardID 601001. The plain type 100
			// counts are 8 and 12, and the type 102 float is again 50.
			ZBChallengeInfo	ChallengeInfo4 = new ZBChallengeInfo();
			ChallengeInfo4.ChallengeID = 40022;
			ChallengeInfo4.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40022");
			ChallengeInfo4.ChallengeType = 100;
			ChallengeInfo4.Param1.IntVal  = 8;
			ChallengeInfo4.RewardID = 601001;
			ChallengeInfo4.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo4);
			ZBChallengeInfo	ChallengeInfo5 = new ZBChallengeInfo();
			ChallengeInfo5.ChallengeID = 40023;
			ChallengeInfo5.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40023");
			ChallengeInfo5.ChallengeType = 100;
			ChallengeInfo5.Param1.IntVal  = 5;
			// 210001 is used as a Param4 value only by this record in the whole table; its Param1
			// count is 5, matching 40013.
			ChallengeInfo5.Param4.IntVal  = 210001;
			ChallengeInfo5.RewardID = 601001;
			ChallengeInfo5.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo5);
			ZBChallengeInfo	ChallengeInfo6 = new ZBChallengeInfo();
			ChallengeInfo6.ChallengeID = 40024;
			ChallengeInfo6.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40024");
			ChallengeInfo6.ChallengeType = 100;
			ChallengeInfo6.Param1.IntVal  = 12;
			ChallengeInfo6.RewardID = 601001;
			ChallengeInfo6.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo6);
			ZBChallengeInfo	ChallengeInfo7 = new ZBChallengeInfo();
			ChallengeInfo7.ChallengeID = 40021;
			ChallengeInfo7.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40021");
			ChallengeInfo7.ChallengeType = 102;
			ChallengeInfo7.Param1.FloatVal  = 50;
			ChallengeInfo7.RewardID = 601001;
			ChallengeInfo7.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo7);
			// In the third group (40032, 40033, 40034, 40031), the plain type 100 counts rise to
			// 10 and 15. The type 102 record carries 60 in its float slot instead of 50, while the
			// rewards stay at 100, 125, 175 and 275.
			ZBChallengeInfo	ChallengeInfo8 = new ZBChallengeInfo();
			ChallengeInfo8.ChallengeID = 40032;
			ChallengeInfo8.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40032");
			ChallengeInfo8.ChallengeType = 100;
			ChallengeInfo8.Param1.IntVal  = 10;
			ChallengeInfo8.RewardID = 601001;
			ChallengeInfo8.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo8);
			ZBChallengeInfo	ChallengeInfo9 = new ZBChallengeInfo();
			ChallengeInfo9.ChallengeID = 40033;
			ChallengeInfo9.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40033");
			ChallengeInfo9.ChallengeType = 100;
			ChallengeInfo9.Param1.IntVal  = 1;
			// This is the first use of Param4 value 220002. It recurs in many later type 100
			// records, combined with Param1 counts from 1 up to 9, for example 9 in 40764.
			ChallengeInfo9.Param4.IntVal  = 220002;
			ChallengeInfo9.RewardID = 601001;
			ChallengeInfo9.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo9);
			ZBChallengeInfo	ChallengeInfo10 = new ZBChallengeInfo();
			ChallengeInfo10.ChallengeID = 40034;
			ChallengeInfo10.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40034");
			ChallengeInfo10.ChallengeType = 100;
			ChallengeInfo10.Param1.IntVal  = 15;
			ChallengeInfo10.RewardID = 601001;
			ChallengeInfo10.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo10);
			ZBChallengeInfo	ChallengeInfo11 = new ZBChallengeInfo();
			ChallengeInfo11.ChallengeID = 40031;
			ChallengeInfo11.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40031");
			ChallengeInfo11.ChallengeType = 102;
			ChallengeInfo11.Param1.FloatVal  = 60;
			ChallengeInfo11.RewardID = 601001;
			ChallengeInfo11.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo11);
			// Fourth group. This is the first group with a type 104 record: 40043 stores 609008 in
			// Param1.IntVal and writes no other parameter. The reward ladder is still 100, 125,
			// 175, 275, so type 104 records sit on the same ladder as the others.
			ZBChallengeInfo	ChallengeInfo12 = new ZBChallengeInfo();
			ChallengeInfo12.ChallengeID = 40042;
			ChallengeInfo12.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40042");
			ChallengeInfo12.ChallengeType = 100;
			ChallengeInfo12.Param1.IntVal  = 8;
			ChallengeInfo12.RewardID = 601001;
			ChallengeInfo12.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo12);
			ZBChallengeInfo	ChallengeInfo13 = new ZBChallengeInfo();
			ChallengeInfo13.ChallengeID = 40043;
			ChallengeInfo13.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40043");
			ChallengeInfo13.ChallengeType = 104;
			// Every type 104 record in this table puts a six-digit value beginning with 609 into
			// Param1.IntVal, and sets nothing else besides type and reward.
			ChallengeInfo13.Param1.IntVal  = 609008;
			ChallengeInfo13.RewardID = 601001;
			ChallengeInfo13.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo13);
			ZBChallengeInfo	ChallengeInfo14 = new ZBChallengeInfo();
			ChallengeInfo14.ChallengeID = 40044;
			ChallengeInfo14.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40044");
			ChallengeInfo14.ChallengeType = 100;
			ChallengeInfo14.Param1.IntVal  = 1;
			ChallengeInfo14.Param4.IntVal  = 220002;
			ChallengeInfo14.RewardID = 601001;
			ChallengeInfo14.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo14);
			ZBChallengeInfo	ChallengeInfo15 = new ZBChallengeInfo();
			ChallengeInfo15.ChallengeID = 40041;
			ChallengeInfo15.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40041");
			ChallengeInfo15.ChallengeType = 102;
			ChallengeInfo15.Param1.FloatVal  = 50;
			ChallengeInfo15.RewardID = 601001;
			ChallengeInfo15.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo15);
			// Fifth group, 40052 to 40054 then 40051. 40053 is type 104 with 609001, a value that
			// the later type 104 records 40122, 40132 and 40942 reuse, and that 40182 places in
			// Param3. The plain counts are 13 and 16, and the type 102 float is 50.
			ZBChallengeInfo	ChallengeInfo16 = new ZBChallengeInfo();
			ChallengeInfo16.ChallengeID = 40052;
			ChallengeInfo16.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40052");
			ChallengeInfo16.ChallengeType = 100;
			ChallengeInfo16.Param1.IntVal  = 13;
			ChallengeInfo16.RewardID = 601001;
			ChallengeInfo16.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo16);
			ZBChallengeInfo	ChallengeInfo17 = new ZBChallengeInfo();
			ChallengeInfo17.ChallengeID = 40053;
			ChallengeInfo17.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40053");
			ChallengeInfo17.ChallengeType = 104;
			ChallengeInfo17.Param1.IntVal  = 609001;
			ChallengeInfo17.RewardID = 601001;
			ChallengeInfo17.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo17);
			ZBChallengeInfo	ChallengeInfo18 = new ZBChallengeInfo();
			ChallengeInfo18.ChallengeID = 40054;
			ChallengeInfo18.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40054");
			ChallengeInfo18.ChallengeType = 100;
			ChallengeInfo18.Param1.IntVal  = 16;
			ChallengeInfo18.RewardID = 601001;
			ChallengeInfo18.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo18);
			ZBChallengeInfo	ChallengeInfo19 = new ZBChallengeInfo();
			ChallengeInfo19.ChallengeID = 40051;
			ChallengeInfo19.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40051");
			ChallengeInfo19.ChallengeType = 102;
			ChallengeInfo19.Param1.FloatVal  = 50;
			ChallengeInfo19.RewardID = 601001;
			ChallengeInfo19.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo19);
			// Sixth group. This holds the first type 103 record, 40062, which sets only
			// Param1.IntVal, here 40. Later type 103 values rise into the hundreds, for example
			// 150 for 40133 and 588 for 40693. Rewards are 100, 125, 175 and 275, with the type
			// 102 float at 60.
			ZBChallengeInfo	ChallengeInfo20 = new ZBChallengeInfo();
			ChallengeInfo20.ChallengeID = 40062;
			ChallengeInfo20.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40062");
			ChallengeInfo20.ChallengeType = 103;
			ChallengeInfo20.Param1.IntVal  = 40;
			ChallengeInfo20.RewardID = 601001;
			ChallengeInfo20.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo20);
			ZBChallengeInfo	ChallengeInfo21 = new ZBChallengeInfo();
			ChallengeInfo21.ChallengeID = 40063;
			ChallengeInfo21.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40063");
			ChallengeInfo21.ChallengeType = 100;
			ChallengeInfo21.Param1.IntVal  = 8;
			ChallengeInfo21.RewardID = 601001;
			ChallengeInfo21.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo21);
			ZBChallengeInfo	ChallengeInfo22 = new ZBChallengeInfo();
			ChallengeInfo22.ChallengeID = 40064;
			ChallengeInfo22.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40064");
			ChallengeInfo22.ChallengeType = 100;
			ChallengeInfo22.Param1.IntVal  = 12;
			ChallengeInfo22.RewardID = 601001;
			ChallengeInfo22.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo22);
			ZBChallengeInfo	ChallengeInfo23 = new ZBChallengeInfo();
			ChallengeInfo23.ChallengeID = 40061;
			ChallengeInfo23.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40061");
			ChallengeInfo23.ChallengeType = 102;
			ChallengeInfo23.Param1.FloatVal  = 60;
			ChallengeInfo23.RewardID = 601001;
			ChallengeInfo23.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo23);
			// In the seventh group every record has a different type: 40072 is type 100 with 2 and
			// 220002, 40073 is type 104 with 609006, 40074 is type 103 with 60, and 40071 is type
			// 102 with 50. This shows that the order of types within a group is not fixed.
			ZBChallengeInfo	ChallengeInfo24 = new ZBChallengeInfo();
			ChallengeInfo24.ChallengeID = 40072;
			ChallengeInfo24.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40072");
			ChallengeInfo24.ChallengeType = 100;
			ChallengeInfo24.Param1.IntVal  = 2;
			ChallengeInfo24.Param4.IntVal  = 220002;
			ChallengeInfo24.RewardID = 601001;
			ChallengeInfo24.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo24);
			ZBChallengeInfo	ChallengeInfo25 = new ZBChallengeInfo();
			ChallengeInfo25.ChallengeID = 40073;
			ChallengeInfo25.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40073");
			ChallengeInfo25.ChallengeType = 104;
			ChallengeInfo25.Param1.IntVal  = 609006;
			ChallengeInfo25.RewardID = 601001;
			ChallengeInfo25.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo25);
			ZBChallengeInfo	ChallengeInfo26 = new ZBChallengeInfo();
			ChallengeInfo26.ChallengeID = 40074;
			ChallengeInfo26.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40074");
			ChallengeInfo26.ChallengeType = 103;
			ChallengeInfo26.Param1.IntVal  = 60;
			ChallengeInfo26.RewardID = 601001;
			ChallengeInfo26.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo26);
			ZBChallengeInfo	ChallengeInfo27 = new ZBChallengeInfo();
			ChallengeInfo27.ChallengeID = 40071;
			ChallengeInfo27.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40071");
			ChallengeInfo27.ChallengeType = 102;
			ChallengeInfo27.Param1.FloatVal  = 50;
			ChallengeInfo27.RewardID = 601001;
			ChallengeInfo27.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo27);
			// Eighth group. The type 104 record 40082 (609005) takes the lowest reward of the
			// group, 100, whereas in the two groups before it the type 104 record sat second at
			// 125. The reward follows the record's position in the group, not its type.
			ZBChallengeInfo	ChallengeInfo28 = new ZBChallengeInfo();
			ChallengeInfo28.ChallengeID = 40082;
			ChallengeInfo28.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40082");
			ChallengeInfo28.ChallengeType = 104;
			ChallengeInfo28.Param1.IntVal  = 609005;
			ChallengeInfo28.RewardID = 601001;
			ChallengeInfo28.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo28);
			ZBChallengeInfo	ChallengeInfo29 = new ZBChallengeInfo();
			ChallengeInfo29.ChallengeID = 40083;
			ChallengeInfo29.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40083");
			ChallengeInfo29.ChallengeType = 100;
			ChallengeInfo29.Param1.IntVal  = 3;
			ChallengeInfo29.Param4.IntVal  = 220002;
			ChallengeInfo29.RewardID = 601001;
			ChallengeInfo29.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo29);
			ZBChallengeInfo	ChallengeInfo30 = new ZBChallengeInfo();
			ChallengeInfo30.ChallengeID = 40084;
			ChallengeInfo30.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40084");
			ChallengeInfo30.ChallengeType = 103;
			ChallengeInfo30.Param1.IntVal  = 72;
			ChallengeInfo30.RewardID = 601001;
			ChallengeInfo30.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo30);
			ZBChallengeInfo	ChallengeInfo31 = new ZBChallengeInfo();
			ChallengeInfo31.ChallengeID = 40081;
			ChallengeInfo31.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40081");
			ChallengeInfo31.ChallengeType = 102;
			ChallengeInfo31.Param1.FloatVal  = 50;
			ChallengeInfo31.RewardID = 601001;
			ChallengeInfo31.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo31);
			// Ninth group. Unlike the earlier groups, the IDs run in order 40091, 40092, 40093,
			// 40094, and the type 102 record is 40094 instead of the ID ending in 1. The 275
			// reward still goes to the type 102 record. Code that assumes the ID ending in 1
			// always holds the type 102 record would therefore pick the wrong record for this
			// group.
			ZBChallengeInfo	ChallengeInfo32 = new ZBChallengeInfo();
			ChallengeInfo32.ChallengeID = 40091;
			ChallengeInfo32.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40091");
			ChallengeInfo32.ChallengeType = 103;
			ChallengeInfo32.Param1.IntVal  = 80;
			ChallengeInfo32.RewardID = 601001;
			ChallengeInfo32.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo32);
			ZBChallengeInfo	ChallengeInfo33 = new ZBChallengeInfo();
			ChallengeInfo33.ChallengeID = 40092;
			ChallengeInfo33.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40092");
			ChallengeInfo33.ChallengeType = 100;
			// This type 100 record writes its value to Param3.IntVal (609008) rather than to
			// Param1, and sets no other parameter. 609008 is also the Param1 value of the type 104
			// record 40043.
			ChallengeInfo33.Param3.IntVal  = 609008;
			ChallengeInfo33.RewardID = 601001;
			ChallengeInfo33.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo33);
			ZBChallengeInfo	ChallengeInfo34 = new ZBChallengeInfo();
			ChallengeInfo34.ChallengeID = 40093;
			ChallengeInfo34.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40093");
			ChallengeInfo34.ChallengeType = 100;
			ChallengeInfo34.Param1.IntVal  = 3;
			ChallengeInfo34.Param4.IntVal  = 220002;
			ChallengeInfo34.RewardID = 601001;
			ChallengeInfo34.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo34);
			ZBChallengeInfo	ChallengeInfo35 = new ZBChallengeInfo();
			ChallengeInfo35.ChallengeID = 40094;
			ChallengeInfo35.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40094");
			ChallengeInfo35.ChallengeType = 102;
			ChallengeInfo35.Param1.FloatVal  = 50;
			ChallengeInfo35.RewardID = 601001;
			ChallengeInfo35.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo35);
			// Tenth group, again in order 40181 to 40184, with 40184 as the type 102 record. 40181
			// is type 103 (90), 40182 uses the Param3-only shape of 40092, and 40183 is type 104
			// (609004). Rewards are 100, 125, 175 and 275.
			ZBChallengeInfo	ChallengeInfo36 = new ZBChallengeInfo();
			ChallengeInfo36.ChallengeID = 40181;
			ChallengeInfo36.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40181");
			ChallengeInfo36.ChallengeType = 103;
			ChallengeInfo36.Param1.IntVal  = 90;
			ChallengeInfo36.RewardID = 601001;
			ChallengeInfo36.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo36);
			ZBChallengeInfo	ChallengeInfo37 = new ZBChallengeInfo();
			ChallengeInfo37.ChallengeID = 40182;
			ChallengeInfo37.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40182");
			ChallengeInfo37.ChallengeType = 100;
			// Same Param3-only shape as 40092, here holding 609001, the value that 40053 keeps in
			// Param1.
			ChallengeInfo37.Param3.IntVal  = 609001;
			ChallengeInfo37.RewardID = 601001;
			ChallengeInfo37.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo37);
			ZBChallengeInfo	ChallengeInfo38 = new ZBChallengeInfo();
			ChallengeInfo38.ChallengeID = 40183;
			ChallengeInfo38.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40183");
			ChallengeInfo38.ChallengeType = 104;
			ChallengeInfo38.Param1.IntVal  = 609004;
			ChallengeInfo38.RewardID = 601001;
			ChallengeInfo38.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo38);
			ZBChallengeInfo	ChallengeInfo39 = new ZBChallengeInfo();
			ChallengeInfo39.ChallengeID = 40184;
			ChallengeInfo39.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40184");
			ChallengeInfo39.ChallengeType = 102;
			ChallengeInfo39.Param1.FloatVal  = 50;
			ChallengeInfo39.RewardID = 601001;
			ChallengeInfo39.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo39);
			// Eleventh group. The reward ladder changes to 100, 225, 375, then 575 for the type
			// 102 record, against 100, 125, 175, 275 before. 40173 and 40174 both set Param1 1 and
			// Param4 230004, so two records can carry identical conditions and differ only in ID,
			// description and reward.
			ZBChallengeInfo	ChallengeInfo40 = new ZBChallengeInfo();
			ChallengeInfo40.ChallengeID = 40172;
			ChallengeInfo40.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40172");
			ChallengeInfo40.ChallengeType = 103;
			ChallengeInfo40.Param1.IntVal  = 96;
			ChallengeInfo40.RewardID = 601001;
			ChallengeInfo40.RewardCount = 100;
					 
			AddChallengeInfo(ChallengeInfo40);
			ZBChallengeInfo	ChallengeInfo41 = new ZBChallengeInfo();
			ChallengeInfo41.ChallengeID = 40173;
			ChallengeInfo41.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40173");
			ChallengeInfo41.ChallengeType = 100;
			ChallengeInfo41.Param1.IntVal  = 1;
			ChallengeInfo41.Param4.IntVal  = 230004;
			ChallengeInfo41.RewardID = 601001;
			ChallengeInfo41.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo41);
			ZBChallengeInfo	ChallengeInfo42 = new ZBChallengeInfo();
			ChallengeInfo42.ChallengeID = 40174;
			ChallengeInfo42.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40174");
			ChallengeInfo42.ChallengeType = 100;
			ChallengeInfo42.Param1.IntVal  = 1;
			ChallengeInfo42.Param4.IntVal  = 230004;
			ChallengeInfo42.RewardID = 601001;
			ChallengeInfo42.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo42);
			ZBChallengeInfo	ChallengeInfo43 = new ZBChallengeInfo();
			ChallengeInfo43.ChallengeID = 40171;
			ChallengeInfo43.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40171");
			ChallengeInfo43.ChallengeType = 102;
			ChallengeInfo43.Param1.FloatVal  = 60;
			ChallengeInfo43.RewardID = 601001;
			ChallengeInfo43.RewardCount = 575;
					 
			AddChallengeInfo(ChallengeInfo43);
			// Twelfth group. This holds the first type 101 record, 40102, which writes Param1 0
			// and Param2 1. It is one of only two type 101 records; the other is 40153, with the
			// same two values. Rewards here start at 125 and step through 175 and 250 to 375.
			ZBChallengeInfo	ChallengeInfo44 = new ZBChallengeInfo();
			ChallengeInfo44.ChallengeID = 40102;
			ChallengeInfo44.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40102");
			ChallengeInfo44.ChallengeType = 101;
			// A zero is written explicitly here. Only the type 101 records in this table write
			// Param2.
			ChallengeInfo44.Param1.IntVal  = 0;
			ChallengeInfo44.Param2.IntVal  = 1;
			ChallengeInfo44.RewardID = 601001;
			ChallengeInfo44.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo44);
			ZBChallengeInfo	ChallengeInfo45 = new ZBChallengeInfo();
			ChallengeInfo45.ChallengeID = 40103;
			ChallengeInfo45.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40103");
			ChallengeInfo45.ChallengeType = 100;
			ChallengeInfo45.Param1.IntVal  = 45;
			ChallengeInfo45.RewardID = 601001;
			ChallengeInfo45.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo45);
			ZBChallengeInfo	ChallengeInfo46 = new ZBChallengeInfo();
			ChallengeInfo46.ChallengeID = 40104;
			ChallengeInfo46.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40104");
			ChallengeInfo46.ChallengeType = 100;
			ChallengeInfo46.Param1.IntVal  = 2;
			ChallengeInfo46.Param4.IntVal  = 230004;
			ChallengeInfo46.RewardID = 601001;
			ChallengeInfo46.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo46);
			ZBChallengeInfo	ChallengeInfo47 = new ZBChallengeInfo();
			ChallengeInfo47.ChallengeID = 40101;
			ChallengeInfo47.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40101");
			ChallengeInfo47.ChallengeType = 102;
			ChallengeInfo47.Param1.FloatVal  = 50;
			ChallengeInfo47.RewardID = 601001;
			ChallengeInfo47.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo47);
			// Thirteenth group. Every type 100 record in it carries a Param4: 220002, 230004 and
			// 230004, with Param1 counts 3, 3 and 4. Rewards are 125, 175, 250 and 375, and the
			// type 102 float stays at 50.
			ZBChallengeInfo	ChallengeInfo48 = new ZBChallengeInfo();
			ChallengeInfo48.ChallengeID = 40112;
			ChallengeInfo48.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40112");
			ChallengeInfo48.ChallengeType = 100;
			ChallengeInfo48.Param1.IntVal  = 3;
			ChallengeInfo48.Param4.IntVal  = 220002;
			ChallengeInfo48.RewardID = 601001;
			ChallengeInfo48.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo48);
			ZBChallengeInfo	ChallengeInfo49 = new ZBChallengeInfo();
			ChallengeInfo49.ChallengeID = 40113;
			ChallengeInfo49.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40113");
			ChallengeInfo49.ChallengeType = 100;
			ChallengeInfo49.Param1.IntVal  = 3;
			ChallengeInfo49.Param4.IntVal  = 230004;
			ChallengeInfo49.RewardID = 601001;
			ChallengeInfo49.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo49);
			ZBChallengeInfo	ChallengeInfo50 = new ZBChallengeInfo();
			ChallengeInfo50.ChallengeID = 40114;
			ChallengeInfo50.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40114");
			ChallengeInfo50.ChallengeType = 100;
			ChallengeInfo50.Param1.IntVal  = 4;
			ChallengeInfo50.Param4.IntVal  = 230004;
			ChallengeInfo50.RewardID = 601001;
			ChallengeInfo50.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo50);
			ZBChallengeInfo	ChallengeInfo51 = new ZBChallengeInfo();
			ChallengeInfo51.ChallengeID = 40111;
			ChallengeInfo51.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40111");
			ChallengeInfo51.ChallengeType = 102;
			ChallengeInfo51.Param1.FloatVal  = 50;
			ChallengeInfo51.RewardID = 601001;
			ChallengeInfo51.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo51);
			// Fourteenth group. The type 104 record 40122 (609001) opens the group at 125. The
			// ladder 125, 175, 250, 375 matches the two groups before it, and 40124 pairs Param1 4
			// with 230004, exactly like 40114.
			ZBChallengeInfo	ChallengeInfo52 = new ZBChallengeInfo();
			ChallengeInfo52.ChallengeID = 40122;
			ChallengeInfo52.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40122");
			ChallengeInfo52.ChallengeType = 104;
			ChallengeInfo52.Param1.IntVal  = 609001;
			ChallengeInfo52.RewardID = 601001;
			ChallengeInfo52.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo52);
			ZBChallengeInfo	ChallengeInfo53 = new ZBChallengeInfo();
			ChallengeInfo53.ChallengeID = 40123;
			ChallengeInfo53.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40123");
			ChallengeInfo53.ChallengeType = 100;
			ChallengeInfo53.Param1.IntVal  = 5;
			ChallengeInfo53.Param4.IntVal  = 220002;
			ChallengeInfo53.RewardID = 601001;
			ChallengeInfo53.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo53);
			ZBChallengeInfo	ChallengeInfo54 = new ZBChallengeInfo();
			ChallengeInfo54.ChallengeID = 40124;
			ChallengeInfo54.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40124");
			ChallengeInfo54.ChallengeType = 100;
			ChallengeInfo54.Param1.IntVal  = 4;
			ChallengeInfo54.Param4.IntVal  = 230004;
			ChallengeInfo54.RewardID = 601001;
			ChallengeInfo54.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo54);
			ZBChallengeInfo	ChallengeInfo55 = new ZBChallengeInfo();
			ChallengeInfo55.ChallengeID = 40121;
			ChallengeInfo55.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40121");
			ChallengeInfo55.ChallengeType = 102;
			ChallengeInfo55.Param1.FloatVal  = 50;
			ChallengeInfo55.RewardID = 601001;
			ChallengeInfo55.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo55);
			// Fifteenth group. 40132 repeats 40122's type 104 value 609001 exactly, so one Param1
			// value can back several challenge IDs. 40133 is type 103 with 150, and 40134 uses 6
			// with 220002.
			ZBChallengeInfo	ChallengeInfo56 = new ZBChallengeInfo();
			ChallengeInfo56.ChallengeID = 40132;
			ChallengeInfo56.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40132");
			ChallengeInfo56.ChallengeType = 104;
			ChallengeInfo56.Param1.IntVal  = 609001;
			ChallengeInfo56.RewardID = 601001;
			ChallengeInfo56.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo56);
			ZBChallengeInfo	ChallengeInfo57 = new ZBChallengeInfo();
			ChallengeInfo57.ChallengeID = 40133;
			ChallengeInfo57.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40133");
			ChallengeInfo57.ChallengeType = 103;
			ChallengeInfo57.Param1.IntVal  = 150;
			ChallengeInfo57.RewardID = 601001;
			ChallengeInfo57.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo57);
			ZBChallengeInfo	ChallengeInfo58 = new ZBChallengeInfo();
			ChallengeInfo58.ChallengeID = 40134;
			ChallengeInfo58.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40134");
			ChallengeInfo58.ChallengeType = 100;
			ChallengeInfo58.Param1.IntVal  = 6;
			ChallengeInfo58.Param4.IntVal  = 220002;
			ChallengeInfo58.RewardID = 601001;
			ChallengeInfo58.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo58);
			ZBChallengeInfo	ChallengeInfo59 = new ZBChallengeInfo();
			ChallengeInfo59.ChallengeID = 40131;
			ChallengeInfo59.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40131");
			ChallengeInfo59.ChallengeType = 102;
			ChallengeInfo59.Param1.FloatVal  = 50;
			ChallengeInfo59.RewardID = 601001;
			ChallengeInfo59.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo59);
			// Sixteenth group. 40142 (type 104, 609004) reuses the value of 40183. The type 100
			// counts are 6 with 220002 and 7 with 230004, and the rewards are 125, 175, 250 and
			// 375.
			ZBChallengeInfo	ChallengeInfo60 = new ZBChallengeInfo();
			ChallengeInfo60.ChallengeID = 40142;
			ChallengeInfo60.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40142");
			ChallengeInfo60.ChallengeType = 104;
			ChallengeInfo60.Param1.IntVal  = 609004;
			ChallengeInfo60.RewardID = 601001;
			ChallengeInfo60.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo60);
			ZBChallengeInfo	ChallengeInfo61 = new ZBChallengeInfo();
			ChallengeInfo61.ChallengeID = 40143;
			ChallengeInfo61.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40143");
			ChallengeInfo61.ChallengeType = 100;
			ChallengeInfo61.Param1.IntVal  = 6;
			ChallengeInfo61.Param4.IntVal  = 220002;
			ChallengeInfo61.RewardID = 601001;
			ChallengeInfo61.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo61);
			ZBChallengeInfo	ChallengeInfo62 = new ZBChallengeInfo();
			ChallengeInfo62.ChallengeID = 40144;
			ChallengeInfo62.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40144");
			ChallengeInfo62.ChallengeType = 100;
			ChallengeInfo62.Param1.IntVal  = 7;
			ChallengeInfo62.Param4.IntVal  = 230004;
			ChallengeInfo62.RewardID = 601001;
			ChallengeInfo62.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo62);
			ZBChallengeInfo	ChallengeInfo63 = new ZBChallengeInfo();
			ChallengeInfo63.ChallengeID = 40141;
			ChallengeInfo63.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40141");
			ChallengeInfo63.ChallengeType = 102;
			ChallengeInfo63.Param1.FloatVal  = 50;
			ChallengeInfo63.RewardID = 601001;
			ChallengeInfo63.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo63);
			// Seventeenth group. It holds the second type 101 record, 40153, with the same 0 and 1
			// as 40102 but a reward of 175 instead of 125. It also holds a type 103 record, 40154,
			// with 210.
			ZBChallengeInfo	ChallengeInfo64 = new ZBChallengeInfo();
			ChallengeInfo64.ChallengeID = 40152;
			ChallengeInfo64.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40152");
			ChallengeInfo64.ChallengeType = 100;
			ChallengeInfo64.Param1.IntVal  = 8;
			ChallengeInfo64.Param4.IntVal  = 220002;
			ChallengeInfo64.RewardID = 601001;
			ChallengeInfo64.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo64);
			ZBChallengeInfo	ChallengeInfo65 = new ZBChallengeInfo();
			ChallengeInfo65.ChallengeID = 40153;
			ChallengeInfo65.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40153");
			ChallengeInfo65.ChallengeType = 101;
			ChallengeInfo65.Param1.IntVal  = 0;
			ChallengeInfo65.Param2.IntVal  = 1;
			ChallengeInfo65.RewardID = 601001;
			ChallengeInfo65.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo65);
			ZBChallengeInfo	ChallengeInfo66 = new ZBChallengeInfo();
			ChallengeInfo66.ChallengeID = 40154;
			ChallengeInfo66.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40154");
			ChallengeInfo66.ChallengeType = 103;
			ChallengeInfo66.Param1.IntVal  = 210;
			ChallengeInfo66.RewardID = 601001;
			ChallengeInfo66.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo66);
			ZBChallengeInfo	ChallengeInfo67 = new ZBChallengeInfo();
			ChallengeInfo67.ChallengeID = 40151;
			ChallengeInfo67.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40151");
			ChallengeInfo67.ChallengeType = 102;
			ChallengeInfo67.Param1.FloatVal  = 50;
			ChallengeInfo67.RewardID = 601001;
			ChallengeInfo67.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo67);
			// Eighteenth group, and the last one rewarded entirely under RewardID 601001. Its type
			// 102 record 40161 gives 675. 40163 and 40164 share Param1 1 and Param4 230005 and
			// differ in reward, 275 against 450.
			ZBChallengeInfo	ChallengeInfo68 = new ZBChallengeInfo();
			ChallengeInfo68.ChallengeID = 40162;
			ChallengeInfo68.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40162");
			ChallengeInfo68.ChallengeType = 104;
			ChallengeInfo68.Param1.IntVal  = 609007;
			ChallengeInfo68.RewardID = 601001;
			ChallengeInfo68.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo68);
			ZBChallengeInfo	ChallengeInfo69 = new ZBChallengeInfo();
			ChallengeInfo69.ChallengeID = 40163;
			ChallengeInfo69.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40163");
			ChallengeInfo69.ChallengeType = 100;
			ChallengeInfo69.Param1.IntVal  = 1;
			ChallengeInfo69.Param4.IntVal  = 230005;
			ChallengeInfo69.RewardID = 601001;
			ChallengeInfo69.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo69);
			ZBChallengeInfo	ChallengeInfo70 = new ZBChallengeInfo();
			ChallengeInfo70.ChallengeID = 40164;
			ChallengeInfo70.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40164");
			ChallengeInfo70.ChallengeType = 100;
			ChallengeInfo70.Param1.IntVal  = 1;
			ChallengeInfo70.Param4.IntVal  = 230005;
			ChallengeInfo70.RewardID = 601001;
			ChallengeInfo70.RewardCount = 450;
					 
			AddChallengeInfo(ChallengeInfo70);
			ZBChallengeInfo	ChallengeInfo71 = new ZBChallengeInfo();
			ChallengeInfo71.ChallengeID = 40161;
			ChallengeInfo71.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40161");
			ChallengeInfo71.ChallengeType = 102;
			ChallengeInfo71.Param1.FloatVal  = 50;
			ChallengeInfo71.RewardID = 601001;
			ChallengeInfo71.RewardCount = 675;
					 
			AddChallengeInfo(ChallengeInfo71);
			// Nineteenth group. From here to the end of the table, each type 102 record rewards a
			// RewardID from 110104 to 110107 with RewardCount 1, while the other three records in
			// the group keep 601001. 40283 and 40284 share 1 and 240001, with rewards 275 and 450.
			ZBChallengeInfo	ChallengeInfo72 = new ZBChallengeInfo();
			ChallengeInfo72.ChallengeID = 40282;
			ChallengeInfo72.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40282");
			ChallengeInfo72.ChallengeType = 100;
			ChallengeInfo72.Param1.IntVal  = 2;
			ChallengeInfo72.Param4.IntVal  = 230005;
			ChallengeInfo72.RewardID = 601001;
			ChallengeInfo72.RewardCount = 125;
					 
			AddChallengeInfo(ChallengeInfo72);
			ZBChallengeInfo	ChallengeInfo73 = new ZBChallengeInfo();
			ChallengeInfo73.ChallengeID = 40283;
			ChallengeInfo73.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40283");
			ChallengeInfo73.ChallengeType = 100;
			ChallengeInfo73.Param1.IntVal  = 1;
			ChallengeInfo73.Param4.IntVal  = 240001;
			ChallengeInfo73.RewardID = 601001;
			ChallengeInfo73.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo73);
			ZBChallengeInfo	ChallengeInfo74 = new ZBChallengeInfo();
			ChallengeInfo74.ChallengeID = 40284;
			ChallengeInfo74.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40284");
			ChallengeInfo74.ChallengeType = 100;
			ChallengeInfo74.Param1.IntVal  = 1;
			ChallengeInfo74.Param4.IntVal  = 240001;
			ChallengeInfo74.RewardID = 601001;
			ChallengeInfo74.RewardCount = 450;
					 
			AddChallengeInfo(ChallengeInfo74);
			ZBChallengeInfo	ChallengeInfo75 = new ZBChallengeInfo();
			ChallengeInfo75.ChallengeID = 40281;
			ChallengeInfo75.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40281");
			ChallengeInfo75.ChallengeType = 102;
			ChallengeInfo75.Param1.FloatVal  = 60;
			// This is a count of 1 under a RewardID other than 601001. Summing RewardCount across
			// records without grouping by RewardID would add quantities of different rewards
			// together.
			ChallengeInfo75.RewardID = 110104;
			ChallengeInfo75.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo75);
			// Twentieth group. The 601001 rewards here are 150, 225 and 325. 40223 is type 103
			// with 180, and 40221's float is 50 with 110104 x1.
			ZBChallengeInfo	ChallengeInfo76 = new ZBChallengeInfo();
			ChallengeInfo76.ChallengeID = 40222;
			ChallengeInfo76.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40222");
			ChallengeInfo76.ChallengeType = 100;
			ChallengeInfo76.Param1.IntVal  = 4;
			ChallengeInfo76.Param4.IntVal  = 220002;
			ChallengeInfo76.RewardID = 601001;
			ChallengeInfo76.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo76);
			ZBChallengeInfo	ChallengeInfo77 = new ZBChallengeInfo();
			ChallengeInfo77.ChallengeID = 40223;
			ChallengeInfo77.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40223");
			ChallengeInfo77.ChallengeType = 103;
			ChallengeInfo77.Param1.IntVal  = 180;
			ChallengeInfo77.RewardID = 601001;
			ChallengeInfo77.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo77);
			ZBChallengeInfo	ChallengeInfo78 = new ZBChallengeInfo();
			ChallengeInfo78.ChallengeID = 40224;
			ChallengeInfo78.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40224");
			ChallengeInfo78.ChallengeType = 100;
			ChallengeInfo78.Param1.IntVal  = 2;
			ChallengeInfo78.Param4.IntVal  = 230004;
			ChallengeInfo78.RewardID = 601001;
			ChallengeInfo78.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo78);
			ZBChallengeInfo	ChallengeInfo79 = new ZBChallengeInfo();
			ChallengeInfo79.ChallengeID = 40221;
			ChallengeInfo79.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40221");
			ChallengeInfo79.ChallengeType = 102;
			ChallengeInfo79.Param1.FloatVal  = 50;
			ChallengeInfo79.RewardID = 110104;
			ChallengeInfo79.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo79);
			// 40202 is a plain type 100 record with Param1 65 and no Param4. 40203 uses 5 with
			// 230004, and 40204 uses 3 with 230005. The ladder is 150, 225, 325, and the type 102
			// record gives 110104.
			ZBChallengeInfo	ChallengeInfo80 = new ZBChallengeInfo();
			ChallengeInfo80.ChallengeID = 40202;
			ChallengeInfo80.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40202");
			ChallengeInfo80.ChallengeType = 100;
			ChallengeInfo80.Param1.IntVal  = 65;
			ChallengeInfo80.RewardID = 601001;
			ChallengeInfo80.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo80);
			ZBChallengeInfo	ChallengeInfo81 = new ZBChallengeInfo();
			ChallengeInfo81.ChallengeID = 40203;
			ChallengeInfo81.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40203");
			ChallengeInfo81.ChallengeType = 100;
			ChallengeInfo81.Param1.IntVal  = 5;
			ChallengeInfo81.Param4.IntVal  = 230004;
			ChallengeInfo81.RewardID = 601001;
			ChallengeInfo81.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo81);
			ZBChallengeInfo	ChallengeInfo82 = new ZBChallengeInfo();
			ChallengeInfo82.ChallengeID = 40204;
			ChallengeInfo82.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40204");
			ChallengeInfo82.ChallengeType = 100;
			ChallengeInfo82.Param1.IntVal  = 3;
			ChallengeInfo82.Param4.IntVal  = 230005;
			ChallengeInfo82.RewardID = 601001;
			ChallengeInfo82.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo82);
			ZBChallengeInfo	ChallengeInfo83 = new ZBChallengeInfo();
			ChallengeInfo83.ChallengeID = 40201;
			ChallengeInfo83.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40201");
			ChallengeInfo83.ChallengeType = 102;
			ChallengeInfo83.Param1.FloatVal  = 50;
			ChallengeInfo83.RewardID = 110104;
			ChallengeInfo83.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo83);
			// 40213 is type 103 with 300, the same value as the later 40253. 40214 pairs Param1 1
			// with 240001, and 40212 uses 5 with 220002. The rewards follow the 150, 225, 325
			// ladder.
			ZBChallengeInfo	ChallengeInfo84 = new ZBChallengeInfo();
			ChallengeInfo84.ChallengeID = 40212;
			ChallengeInfo84.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40212");
			ChallengeInfo84.ChallengeType = 100;
			ChallengeInfo84.Param1.IntVal  = 5;
			ChallengeInfo84.Param4.IntVal  = 220002;
			ChallengeInfo84.RewardID = 601001;
			ChallengeInfo84.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo84);
			ZBChallengeInfo	ChallengeInfo85 = new ZBChallengeInfo();
			ChallengeInfo85.ChallengeID = 40213;
			ChallengeInfo85.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40213");
			ChallengeInfo85.ChallengeType = 103;
			ChallengeInfo85.Param1.IntVal  = 300;
			ChallengeInfo85.RewardID = 601001;
			ChallengeInfo85.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo85);
			ZBChallengeInfo	ChallengeInfo86 = new ZBChallengeInfo();
			ChallengeInfo86.ChallengeID = 40214;
			ChallengeInfo86.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40214");
			ChallengeInfo86.ChallengeType = 100;
			ChallengeInfo86.Param1.IntVal  = 1;
			ChallengeInfo86.Param4.IntVal  = 240001;
			ChallengeInfo86.RewardID = 601001;
			ChallengeInfo86.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo86);
			ZBChallengeInfo	ChallengeInfo87 = new ZBChallengeInfo();
			ChallengeInfo87.ChallengeID = 40211;
			ChallengeInfo87.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40211");
			ChallengeInfo87.ChallengeType = 102;
			ChallengeInfo87.Param1.FloatVal  = 50;
			ChallengeInfo87.RewardID = 110104;
			ChallengeInfo87.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo87);
			// This group has a plain count of 70 for 40242. 40243 and 40244 use 230004 and 240001,
			// and the type 102 float is 50 with reward 110104.
			ZBChallengeInfo	ChallengeInfo88 = new ZBChallengeInfo();
			ChallengeInfo88.ChallengeID = 40242;
			ChallengeInfo88.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40242");
			ChallengeInfo88.ChallengeType = 100;
			ChallengeInfo88.Param1.IntVal  = 70;
			ChallengeInfo88.RewardID = 601001;
			ChallengeInfo88.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo88);
			ZBChallengeInfo	ChallengeInfo89 = new ZBChallengeInfo();
			ChallengeInfo89.ChallengeID = 40243;
			ChallengeInfo89.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40243");
			ChallengeInfo89.ChallengeType = 100;
			ChallengeInfo89.Param1.IntVal  = 5;
			ChallengeInfo89.Param4.IntVal  = 230004;
			ChallengeInfo89.RewardID = 601001;
			ChallengeInfo89.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo89);
			ZBChallengeInfo	ChallengeInfo90 = new ZBChallengeInfo();
			ChallengeInfo90.ChallengeID = 40244;
			ChallengeInfo90.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40244");
			ChallengeInfo90.ChallengeType = 100;
			ChallengeInfo90.Param1.IntVal  = 2;
			ChallengeInfo90.Param4.IntVal  = 240001;
			ChallengeInfo90.RewardID = 601001;
			ChallengeInfo90.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo90);
			ZBChallengeInfo	ChallengeInfo91 = new ZBChallengeInfo();
			ChallengeInfo91.ChallengeID = 40241;
			ChallengeInfo91.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40241");
			ChallengeInfo91.ChallengeType = 102;
			ChallengeInfo91.Param1.FloatVal  = 50;
			ChallengeInfo91.RewardID = 110104;
			ChallengeInfo91.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo91);
			// The 4019x group is added after the 4024x group even though its IDs are lower. This
			// has no effect, because lookups never depend on insertion order. 40193 is type 103
			// with 210, and 40191's float is 60.
			ZBChallengeInfo	ChallengeInfo92 = new ZBChallengeInfo();
			ChallengeInfo92.ChallengeID = 40192;
			ChallengeInfo92.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40192");
			ChallengeInfo92.ChallengeType = 100;
			ChallengeInfo92.Param1.IntVal  = 1;
			ChallengeInfo92.Param4.IntVal  = 240001;
			ChallengeInfo92.RewardID = 601001;
			ChallengeInfo92.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo92);
			ZBChallengeInfo	ChallengeInfo93 = new ZBChallengeInfo();
			ChallengeInfo93.ChallengeID = 40193;
			ChallengeInfo93.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40193");
			ChallengeInfo93.ChallengeType = 103;
			ChallengeInfo93.Param1.IntVal  = 210;
			ChallengeInfo93.RewardID = 601001;
			ChallengeInfo93.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo93);
			ZBChallengeInfo	ChallengeInfo94 = new ZBChallengeInfo();
			ChallengeInfo94.ChallengeID = 40194;
			ChallengeInfo94.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40194");
			ChallengeInfo94.ChallengeType = 100;
			ChallengeInfo94.Param1.IntVal  = 3;
			ChallengeInfo94.Param4.IntVal  = 230005;
			ChallengeInfo94.RewardID = 601001;
			ChallengeInfo94.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo94);
			ZBChallengeInfo	ChallengeInfo95 = new ZBChallengeInfo();
			ChallengeInfo95.ChallengeID = 40191;
			ChallengeInfo95.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40191");
			ChallengeInfo95.ChallengeType = 102;
			ChallengeInfo95.Param1.FloatVal  = 60;
			ChallengeInfo95.RewardID = 110104;
			ChallengeInfo95.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo95);
			// 40232 uses 2 with 240001, 40233 is type 103 with 240, 40234 uses 3 with 230005, and
			// 40231's float is 60 with 110104 x1.
			ZBChallengeInfo	ChallengeInfo96 = new ZBChallengeInfo();
			ChallengeInfo96.ChallengeID = 40232;
			ChallengeInfo96.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40232");
			ChallengeInfo96.ChallengeType = 100;
			ChallengeInfo96.Param1.IntVal  = 2;
			ChallengeInfo96.Param4.IntVal  = 240001;
			ChallengeInfo96.RewardID = 601001;
			ChallengeInfo96.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo96);
			ZBChallengeInfo	ChallengeInfo97 = new ZBChallengeInfo();
			ChallengeInfo97.ChallengeID = 40233;
			ChallengeInfo97.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40233");
			ChallengeInfo97.ChallengeType = 103;
			ChallengeInfo97.Param1.IntVal  = 240;
			ChallengeInfo97.RewardID = 601001;
			ChallengeInfo97.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo97);
			ZBChallengeInfo	ChallengeInfo98 = new ZBChallengeInfo();
			ChallengeInfo98.ChallengeID = 40234;
			ChallengeInfo98.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40234");
			ChallengeInfo98.ChallengeType = 100;
			ChallengeInfo98.Param1.IntVal  = 3;
			ChallengeInfo98.Param4.IntVal  = 230005;
			ChallengeInfo98.RewardID = 601001;
			ChallengeInfo98.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo98);
			ZBChallengeInfo	ChallengeInfo99 = new ZBChallengeInfo();
			ChallengeInfo99.ChallengeID = 40231;
			ChallengeInfo99.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40231");
			ChallengeInfo99.ChallengeType = 102;
			ChallengeInfo99.Param1.FloatVal  = 60;
			ChallengeInfo99.RewardID = 110104;
			ChallengeInfo99.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo99);
			// 40252 uses 6 with 220002, 40253 is type 103 with 300, and 40254 uses 4 with 230005.
			// The 601001 ladder remains 150, 225, 325.
			ZBChallengeInfo	ChallengeInfo100 = new ZBChallengeInfo();
			ChallengeInfo100.ChallengeID = 40252;
			ChallengeInfo100.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40252");
			ChallengeInfo100.ChallengeType = 100;
			ChallengeInfo100.Param1.IntVal  = 6;
			ChallengeInfo100.Param4.IntVal  = 220002;
			ChallengeInfo100.RewardID = 601001;
			ChallengeInfo100.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo100);
			ZBChallengeInfo	ChallengeInfo101 = new ZBChallengeInfo();
			ChallengeInfo101.ChallengeID = 40253;
			ChallengeInfo101.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40253");
			ChallengeInfo101.ChallengeType = 103;
			ChallengeInfo101.Param1.IntVal  = 300;
			ChallengeInfo101.RewardID = 601001;
			ChallengeInfo101.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo101);
			ZBChallengeInfo	ChallengeInfo102 = new ZBChallengeInfo();
			ChallengeInfo102.ChallengeID = 40254;
			ChallengeInfo102.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40254");
			ChallengeInfo102.ChallengeType = 100;
			ChallengeInfo102.Param1.IntVal  = 4;
			ChallengeInfo102.Param4.IntVal  = 230005;
			ChallengeInfo102.RewardID = 601001;
			ChallengeInfo102.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo102);
			ZBChallengeInfo	ChallengeInfo103 = new ZBChallengeInfo();
			ChallengeInfo103.ChallengeID = 40251;
			ChallengeInfo103.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40251");
			ChallengeInfo103.ChallengeType = 102;
			ChallengeInfo103.Param1.FloatVal  = 60;
			ChallengeInfo103.RewardID = 110104;
			ChallengeInfo103.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo103);
			// 40273 is a type 103 record with 330. The rewards are 150, 225 and 325, plus 110104
			// x1 for the type 102 record 40271.
			ZBChallengeInfo	ChallengeInfo104 = new ZBChallengeInfo();
			ChallengeInfo104.ChallengeID = 40272;
			ChallengeInfo104.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40272");
			ChallengeInfo104.ChallengeType = 100;
			ChallengeInfo104.Param1.IntVal  = 2;
			ChallengeInfo104.Param4.IntVal  = 240001;
			ChallengeInfo104.RewardID = 601001;
			ChallengeInfo104.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo104);
			ZBChallengeInfo	ChallengeInfo105 = new ZBChallengeInfo();
			ChallengeInfo105.ChallengeID = 40273;
			ChallengeInfo105.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40273");
			ChallengeInfo105.ChallengeType = 103;
			ChallengeInfo105.Param1.IntVal  = 330;
			ChallengeInfo105.RewardID = 601001;
			ChallengeInfo105.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo105);
			ZBChallengeInfo	ChallengeInfo106 = new ZBChallengeInfo();
			ChallengeInfo106.ChallengeID = 40274;
			ChallengeInfo106.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40274");
			ChallengeInfo106.ChallengeType = 100;
			ChallengeInfo106.Param1.IntVal  = 5;
			ChallengeInfo106.Param4.IntVal  = 230005;
			ChallengeInfo106.RewardID = 601001;
			ChallengeInfo106.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo106);
			ZBChallengeInfo	ChallengeInfo107 = new ZBChallengeInfo();
			ChallengeInfo107.ChallengeID = 40271;
			ChallengeInfo107.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40271");
			ChallengeInfo107.ChallengeType = 102;
			ChallengeInfo107.Param1.FloatVal  = 60;
			ChallengeInfo107.RewardID = 110104;
			ChallengeInfo107.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo107);
			// The ladder here is 150, 325, 525. 40263 and 40264 both set 1 with 230003 and differ
			// only in reward. The type 102 record 40261 gives 110105, the first use of that
			// RewardID.
			ZBChallengeInfo	ChallengeInfo108 = new ZBChallengeInfo();
			ChallengeInfo108.ChallengeID = 40262;
			ChallengeInfo108.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40262");
			ChallengeInfo108.ChallengeType = 100;
			ChallengeInfo108.Param1.IntVal  = 6;
			ChallengeInfo108.Param4.IntVal  = 230004;
			ChallengeInfo108.RewardID = 601001;
			ChallengeInfo108.RewardCount = 150;
					 
			AddChallengeInfo(ChallengeInfo108);
			ZBChallengeInfo	ChallengeInfo109 = new ZBChallengeInfo();
			ChallengeInfo109.ChallengeID = 40263;
			ChallengeInfo109.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40263");
			ChallengeInfo109.ChallengeType = 100;
			ChallengeInfo109.Param1.IntVal  = 1;
			ChallengeInfo109.Param4.IntVal  = 230003;
			ChallengeInfo109.RewardID = 601001;
			ChallengeInfo109.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo109);
			ZBChallengeInfo	ChallengeInfo110 = new ZBChallengeInfo();
			ChallengeInfo110.ChallengeID = 40264;
			ChallengeInfo110.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40264");
			ChallengeInfo110.ChallengeType = 100;
			ChallengeInfo110.Param1.IntVal  = 1;
			ChallengeInfo110.Param4.IntVal  = 230003;
			ChallengeInfo110.RewardID = 601001;
			ChallengeInfo110.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo110);
			ZBChallengeInfo	ChallengeInfo111 = new ZBChallengeInfo();
			ChallengeInfo111.ChallengeID = 40261;
			ChallengeInfo111.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40261");
			ChallengeInfo111.ChallengeType = 102;
			ChallengeInfo111.Param1.FloatVal  = 60;
			ChallengeInfo111.RewardID = 110105;
			ChallengeInfo111.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo111);
			// The ladder moves to 175, 275, 400 for the 601001 records. 40313 is type 103 with
			// 210, the same value as 40193 and 40154, and 40311 returns to 110104.
			ZBChallengeInfo	ChallengeInfo112 = new ZBChallengeInfo();
			ChallengeInfo112.ChallengeID = 40312;
			ChallengeInfo112.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40312");
			ChallengeInfo112.ChallengeType = 100;
			ChallengeInfo112.Param1.IntVal  = 70;
			ChallengeInfo112.RewardID = 601001;
			ChallengeInfo112.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo112);
			ZBChallengeInfo	ChallengeInfo113 = new ZBChallengeInfo();
			ChallengeInfo113.ChallengeID = 40313;
			ChallengeInfo113.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40313");
			ChallengeInfo113.ChallengeType = 103;
			ChallengeInfo113.Param1.IntVal  = 210;
			ChallengeInfo113.RewardID = 601001;
			ChallengeInfo113.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo113);
			ZBChallengeInfo	ChallengeInfo114 = new ZBChallengeInfo();
			ChallengeInfo114.ChallengeID = 40314;
			ChallengeInfo114.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40314");
			ChallengeInfo114.ChallengeType = 100;
			ChallengeInfo114.Param1.IntVal  = 2;
			ChallengeInfo114.Param4.IntVal  = 230003;
			ChallengeInfo114.RewardID = 601001;
			ChallengeInfo114.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo114);
			ZBChallengeInfo	ChallengeInfo115 = new ZBChallengeInfo();
			ChallengeInfo115.ChallengeID = 40311;
			ChallengeInfo115.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40311");
			ChallengeInfo115.ChallengeType = 102;
			ChallengeInfo115.Param1.FloatVal  = 60;
			ChallengeInfo115.RewardID = 110104;
			ChallengeInfo115.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo115);
			// 40333 is type 103 with 270. 40334 uses 1 with 240001 at 400, and 40332 uses 3 with
			// 230005.
			ZBChallengeInfo	ChallengeInfo116 = new ZBChallengeInfo();
			ChallengeInfo116.ChallengeID = 40332;
			ChallengeInfo116.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40332");
			ChallengeInfo116.ChallengeType = 100;
			ChallengeInfo116.Param1.IntVal  = 3;
			ChallengeInfo116.Param4.IntVal  = 230005;
			ChallengeInfo116.RewardID = 601001;
			ChallengeInfo116.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo116);
			ZBChallengeInfo	ChallengeInfo117 = new ZBChallengeInfo();
			ChallengeInfo117.ChallengeID = 40333;
			ChallengeInfo117.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40333");
			ChallengeInfo117.ChallengeType = 103;
			ChallengeInfo117.Param1.IntVal  = 270;
			ChallengeInfo117.RewardID = 601001;
			ChallengeInfo117.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo117);
			ZBChallengeInfo	ChallengeInfo118 = new ZBChallengeInfo();
			ChallengeInfo118.ChallengeID = 40334;
			ChallengeInfo118.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40334");
			ChallengeInfo118.ChallengeType = 100;
			ChallengeInfo118.Param1.IntVal  = 1;
			ChallengeInfo118.Param4.IntVal  = 240001;
			ChallengeInfo118.RewardID = 601001;
			ChallengeInfo118.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo118);
			ZBChallengeInfo	ChallengeInfo119 = new ZBChallengeInfo();
			ChallengeInfo119.ChallengeID = 40331;
			ChallengeInfo119.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40331");
			ChallengeInfo119.ChallengeType = 102;
			ChallengeInfo119.Param1.FloatVal  = 60;
			ChallengeInfo119.RewardID = 110104;
			ChallengeInfo119.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo119);
			// 40342 has a plain count of 85, the same Param1 as 40382 later. 40343 uses 4 with
			// 220002, and 40344 uses 3 with 230005.
			ZBChallengeInfo	ChallengeInfo120 = new ZBChallengeInfo();
			ChallengeInfo120.ChallengeID = 40342;
			ChallengeInfo120.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40342");
			ChallengeInfo120.ChallengeType = 100;
			ChallengeInfo120.Param1.IntVal  = 85;
			ChallengeInfo120.RewardID = 601001;
			ChallengeInfo120.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo120);
			ZBChallengeInfo	ChallengeInfo121 = new ZBChallengeInfo();
			ChallengeInfo121.ChallengeID = 40343;
			ChallengeInfo121.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40343");
			ChallengeInfo121.ChallengeType = 100;
			ChallengeInfo121.Param1.IntVal  = 4;
			ChallengeInfo121.Param4.IntVal  = 220002;
			ChallengeInfo121.RewardID = 601001;
			ChallengeInfo121.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo121);
			ZBChallengeInfo	ChallengeInfo122 = new ZBChallengeInfo();
			ChallengeInfo122.ChallengeID = 40344;
			ChallengeInfo122.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40344");
			ChallengeInfo122.ChallengeType = 100;
			ChallengeInfo122.Param1.IntVal  = 3;
			ChallengeInfo122.Param4.IntVal  = 230005;
			ChallengeInfo122.RewardID = 601001;
			ChallengeInfo122.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo122);
			ZBChallengeInfo	ChallengeInfo123 = new ZBChallengeInfo();
			ChallengeInfo123.ChallengeID = 40341;
			ChallengeInfo123.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40341");
			ChallengeInfo123.ChallengeType = 102;
			ChallengeInfo123.Param1.FloatVal  = 60;
			ChallengeInfo123.RewardID = 110104;
			ChallengeInfo123.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo123);
			// 40352 is plain with 100. 40353 and 40354 both use Param1 4 with different Param4
			// values, 230004 and 230005, so the pair differs by Param4 alone.
			ZBChallengeInfo	ChallengeInfo124 = new ZBChallengeInfo();
			ChallengeInfo124.ChallengeID = 40352;
			ChallengeInfo124.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40352");
			ChallengeInfo124.ChallengeType = 100;
			ChallengeInfo124.Param1.IntVal  = 100;
			ChallengeInfo124.RewardID = 601001;
			ChallengeInfo124.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo124);
			ZBChallengeInfo	ChallengeInfo125 = new ZBChallengeInfo();
			ChallengeInfo125.ChallengeID = 40353;
			ChallengeInfo125.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40353");
			ChallengeInfo125.ChallengeType = 100;
			ChallengeInfo125.Param1.IntVal  = 4;
			ChallengeInfo125.Param4.IntVal  = 230004;
			ChallengeInfo125.RewardID = 601001;
			ChallengeInfo125.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo125);
			ZBChallengeInfo	ChallengeInfo126 = new ZBChallengeInfo();
			ChallengeInfo126.ChallengeID = 40354;
			ChallengeInfo126.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40354");
			ChallengeInfo126.ChallengeType = 100;
			ChallengeInfo126.Param1.IntVal  = 4;
			ChallengeInfo126.Param4.IntVal  = 230005;
			ChallengeInfo126.RewardID = 601001;
			ChallengeInfo126.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo126);
			ZBChallengeInfo	ChallengeInfo127 = new ZBChallengeInfo();
			ChallengeInfo127.ChallengeID = 40351;
			ChallengeInfo127.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40351");
			ChallengeInfo127.ChallengeType = 102;
			ChallengeInfo127.Param1.FloatVal  = 60;
			ChallengeInfo127.RewardID = 110104;
			ChallengeInfo127.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo127);
			// 40302 is plain with 80, 40303 uses 5 with 220002, and 40304 uses 6 with 230003. The
			// ladder is 175, 275, 400 with 110104 x1.
			ZBChallengeInfo	ChallengeInfo128 = new ZBChallengeInfo();
			ChallengeInfo128.ChallengeID = 40302;
			ChallengeInfo128.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40302");
			ChallengeInfo128.ChallengeType = 100;
			ChallengeInfo128.Param1.IntVal  = 80;
			ChallengeInfo128.RewardID = 601001;
			ChallengeInfo128.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo128);
			ZBChallengeInfo	ChallengeInfo129 = new ZBChallengeInfo();
			ChallengeInfo129.ChallengeID = 40303;
			ChallengeInfo129.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40303");
			ChallengeInfo129.ChallengeType = 100;
			ChallengeInfo129.Param1.IntVal  = 5;
			ChallengeInfo129.Param4.IntVal  = 220002;
			ChallengeInfo129.RewardID = 601001;
			ChallengeInfo129.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo129);
			ZBChallengeInfo	ChallengeInfo130 = new ZBChallengeInfo();
			ChallengeInfo130.ChallengeID = 40304;
			ChallengeInfo130.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40304");
			ChallengeInfo130.ChallengeType = 100;
			ChallengeInfo130.Param1.IntVal  = 6;
			ChallengeInfo130.Param4.IntVal  = 230003;
			ChallengeInfo130.RewardID = 601001;
			ChallengeInfo130.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo130);
			ZBChallengeInfo	ChallengeInfo131 = new ZBChallengeInfo();
			ChallengeInfo131.ChallengeID = 40301;
			ChallengeInfo131.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40301");
			ChallengeInfo131.ChallengeType = 102;
			ChallengeInfo131.Param1.FloatVal  = 60;
			ChallengeInfo131.RewardID = 110104;
			ChallengeInfo131.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo131);
			// 40292 is plain with 103, the same count as 40512 later. 40293 uses 6 with 230003,
			// and 40294 uses 5 with 230004.
			ZBChallengeInfo	ChallengeInfo132 = new ZBChallengeInfo();
			ChallengeInfo132.ChallengeID = 40292;
			ChallengeInfo132.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40292");
			ChallengeInfo132.ChallengeType = 100;
			ChallengeInfo132.Param1.IntVal  = 103;
			ChallengeInfo132.RewardID = 601001;
			ChallengeInfo132.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo132);
			ZBChallengeInfo	ChallengeInfo133 = new ZBChallengeInfo();
			ChallengeInfo133.ChallengeID = 40293;
			ChallengeInfo133.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40293");
			ChallengeInfo133.ChallengeType = 100;
			ChallengeInfo133.Param1.IntVal  = 6;
			ChallengeInfo133.Param4.IntVal  = 230003;
			ChallengeInfo133.RewardID = 601001;
			ChallengeInfo133.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo133);
			ZBChallengeInfo	ChallengeInfo134 = new ZBChallengeInfo();
			ChallengeInfo134.ChallengeID = 40294;
			ChallengeInfo134.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40294");
			ChallengeInfo134.ChallengeType = 100;
			ChallengeInfo134.Param1.IntVal  = 5;
			ChallengeInfo134.Param4.IntVal  = 230004;
			ChallengeInfo134.RewardID = 601001;
			ChallengeInfo134.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo134);
			ZBChallengeInfo	ChallengeInfo135 = new ZBChallengeInfo();
			ChallengeInfo135.ChallengeID = 40291;
			ChallengeInfo135.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40291");
			ChallengeInfo135.ChallengeType = 102;
			ChallengeInfo135.Param1.FloatVal  = 60;
			ChallengeInfo135.RewardID = 110104;
			ChallengeInfo135.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo135);
			// 40322 is plain with 88. 40323 and 40324 both use Param1 6 but different Param4
			// values, 230003 and 230005.
			ZBChallengeInfo	ChallengeInfo136 = new ZBChallengeInfo();
			ChallengeInfo136.ChallengeID = 40322;
			ChallengeInfo136.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40322");
			ChallengeInfo136.ChallengeType = 100;
			ChallengeInfo136.Param1.IntVal  = 88;
			ChallengeInfo136.RewardID = 601001;
			ChallengeInfo136.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo136);
			ZBChallengeInfo	ChallengeInfo137 = new ZBChallengeInfo();
			ChallengeInfo137.ChallengeID = 40323;
			ChallengeInfo137.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40323");
			ChallengeInfo137.ChallengeType = 100;
			ChallengeInfo137.Param1.IntVal  = 6;
			ChallengeInfo137.Param4.IntVal  = 230003;
			ChallengeInfo137.RewardID = 601001;
			ChallengeInfo137.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo137);
			ZBChallengeInfo	ChallengeInfo138 = new ZBChallengeInfo();
			ChallengeInfo138.ChallengeID = 40324;
			ChallengeInfo138.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40324");
			ChallengeInfo138.ChallengeType = 100;
			ChallengeInfo138.Param1.IntVal  = 6;
			ChallengeInfo138.Param4.IntVal  = 230005;
			ChallengeInfo138.RewardID = 601001;
			ChallengeInfo138.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo138);
			ZBChallengeInfo	ChallengeInfo139 = new ZBChallengeInfo();
			ChallengeInfo139.ChallengeID = 40321;
			ChallengeInfo139.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40321");
			ChallengeInfo139.ChallengeType = 102;
			ChallengeInfo139.Param1.FloatVal  = 60;
			ChallengeInfo139.RewardID = 110104;
			ChallengeInfo139.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo139);
			// 40382 is plain with 85, 40383 uses 2 with 240001, 40384 uses 10 with 230003, and the
			// type 102 float is 60.
			ZBChallengeInfo	ChallengeInfo140 = new ZBChallengeInfo();
			ChallengeInfo140.ChallengeID = 40382;
			ChallengeInfo140.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40382");
			ChallengeInfo140.ChallengeType = 100;
			ChallengeInfo140.Param1.IntVal  = 85;
			ChallengeInfo140.RewardID = 601001;
			ChallengeInfo140.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo140);
			ZBChallengeInfo	ChallengeInfo141 = new ZBChallengeInfo();
			ChallengeInfo141.ChallengeID = 40383;
			ChallengeInfo141.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40383");
			ChallengeInfo141.ChallengeType = 100;
			ChallengeInfo141.Param1.IntVal  = 2;
			ChallengeInfo141.Param4.IntVal  = 240001;
			ChallengeInfo141.RewardID = 601001;
			ChallengeInfo141.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo141);
			ZBChallengeInfo	ChallengeInfo142 = new ZBChallengeInfo();
			ChallengeInfo142.ChallengeID = 40384;
			ChallengeInfo142.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40384");
			ChallengeInfo142.ChallengeType = 100;
			ChallengeInfo142.Param1.IntVal  = 10;
			ChallengeInfo142.Param4.IntVal  = 230003;
			ChallengeInfo142.RewardID = 601001;
			ChallengeInfo142.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo142);
			ZBChallengeInfo	ChallengeInfo143 = new ZBChallengeInfo();
			ChallengeInfo143.ChallengeID = 40381;
			ChallengeInfo143.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40381");
			ChallengeInfo143.ChallengeType = 102;
			ChallengeInfo143.Param1.FloatVal  = 60;
			ChallengeInfo143.RewardID = 110104;
			ChallengeInfo143.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo143);
			// 40372 is plain with 115, 40373 uses 5 with 220002, and 40374 uses 5 with 230005; the
			// rewards are 175, 275 and 400.
			ZBChallengeInfo	ChallengeInfo144 = new ZBChallengeInfo();
			ChallengeInfo144.ChallengeID = 40372;
			ChallengeInfo144.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40372");
			ChallengeInfo144.ChallengeType = 100;
			ChallengeInfo144.Param1.IntVal  = 115;
			ChallengeInfo144.RewardID = 601001;
			ChallengeInfo144.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo144);
			ZBChallengeInfo	ChallengeInfo145 = new ZBChallengeInfo();
			ChallengeInfo145.ChallengeID = 40373;
			ChallengeInfo145.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40373");
			ChallengeInfo145.ChallengeType = 100;
			ChallengeInfo145.Param1.IntVal  = 5;
			ChallengeInfo145.Param4.IntVal  = 220002;
			ChallengeInfo145.RewardID = 601001;
			ChallengeInfo145.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo145);
			ZBChallengeInfo	ChallengeInfo146 = new ZBChallengeInfo();
			ChallengeInfo146.ChallengeID = 40374;
			ChallengeInfo146.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40374");
			ChallengeInfo146.ChallengeType = 100;
			ChallengeInfo146.Param1.IntVal  = 5;
			ChallengeInfo146.Param4.IntVal  = 230005;
			ChallengeInfo146.RewardID = 601001;
			ChallengeInfo146.RewardCount = 400;
					 
			AddChallengeInfo(ChallengeInfo146);
			ZBChallengeInfo	ChallengeInfo147 = new ZBChallengeInfo();
			ChallengeInfo147.ChallengeID = 40371;
			ChallengeInfo147.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40371");
			ChallengeInfo147.ChallengeType = 102;
			ChallengeInfo147.Param1.FloatVal  = 60;
			ChallengeInfo147.RewardID = 110104;
			ChallengeInfo147.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo147);
			// The ladder is 175, 375, 600. 40363 and 40364 both use 1 with 240003, the first use
			// of 240003, and the type 102 record gives 110105.
			ZBChallengeInfo	ChallengeInfo148 = new ZBChallengeInfo();
			ChallengeInfo148.ChallengeID = 40362;
			ChallengeInfo148.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40362");
			ChallengeInfo148.ChallengeType = 100;
			ChallengeInfo148.Param1.IntVal  = 105;
			ChallengeInfo148.RewardID = 601001;
			ChallengeInfo148.RewardCount = 175;
					 
			AddChallengeInfo(ChallengeInfo148);
			ZBChallengeInfo	ChallengeInfo149 = new ZBChallengeInfo();
			ChallengeInfo149.ChallengeID = 40363;
			ChallengeInfo149.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40363");
			ChallengeInfo149.ChallengeType = 100;
			ChallengeInfo149.Param1.IntVal  = 1;
			ChallengeInfo149.Param4.IntVal  = 240003;
			ChallengeInfo149.RewardID = 601001;
			ChallengeInfo149.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo149);
			ZBChallengeInfo	ChallengeInfo150 = new ZBChallengeInfo();
			ChallengeInfo150.ChallengeID = 40364;
			ChallengeInfo150.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40364");
			ChallengeInfo150.ChallengeType = 100;
			ChallengeInfo150.Param1.IntVal  = 1;
			ChallengeInfo150.Param4.IntVal  = 240003;
			ChallengeInfo150.RewardID = 601001;
			ChallengeInfo150.RewardCount = 600;
					 
			AddChallengeInfo(ChallengeInfo150);
			ZBChallengeInfo	ChallengeInfo151 = new ZBChallengeInfo();
			ChallengeInfo151.ChallengeID = 40361;
			ChallengeInfo151.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40361");
			ChallengeInfo151.ChallengeType = 102;
			ChallengeInfo151.Param1.FloatVal  = 60;
			ChallengeInfo151.RewardID = 110105;
			ChallengeInfo151.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo151);
			// The 601001 ladder becomes 200, 325, 475. The type 102 reward stays at 110105 in this
			// and the following groups up to 40451.
			ZBChallengeInfo	ChallengeInfo152 = new ZBChallengeInfo();
			ChallengeInfo152.ChallengeID = 40392;
			ChallengeInfo152.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40392");
			ChallengeInfo152.ChallengeType = 100;
			ChallengeInfo152.Param1.IntVal  = 110;
			ChallengeInfo152.RewardID = 601001;
			ChallengeInfo152.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo152);
			ZBChallengeInfo	ChallengeInfo153 = new ZBChallengeInfo();
			ChallengeInfo153.ChallengeID = 40393;
			ChallengeInfo153.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40393");
			ChallengeInfo153.ChallengeType = 100;
			ChallengeInfo153.Param1.IntVal  = 3;
			ChallengeInfo153.Param4.IntVal  = 230004;
			ChallengeInfo153.RewardID = 601001;
			ChallengeInfo153.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo153);
			ZBChallengeInfo	ChallengeInfo154 = new ZBChallengeInfo();
			ChallengeInfo154.ChallengeID = 40394;
			ChallengeInfo154.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40394");
			ChallengeInfo154.ChallengeType = 100;
			ChallengeInfo154.Param1.IntVal  = 3;
			ChallengeInfo154.Param4.IntVal  = 240003;
			ChallengeInfo154.RewardID = 601001;
			ChallengeInfo154.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo154);
			ZBChallengeInfo	ChallengeInfo155 = new ZBChallengeInfo();
			ChallengeInfo155.ChallengeID = 40391;
			ChallengeInfo155.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40391");
			ChallengeInfo155.ChallengeType = 102;
			ChallengeInfo155.Param1.FloatVal  = 60;
			ChallengeInfo155.RewardID = 110105;
			ChallengeInfo155.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo155);
			// 40402 is plain with 115, 40403 uses 4 with 230004, 40404 uses 4 with 230005, and
			// 40401 gives 110105 x1.
			ZBChallengeInfo	ChallengeInfo156 = new ZBChallengeInfo();
			ChallengeInfo156.ChallengeID = 40402;
			ChallengeInfo156.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40402");
			ChallengeInfo156.ChallengeType = 100;
			ChallengeInfo156.Param1.IntVal  = 115;
			ChallengeInfo156.RewardID = 601001;
			ChallengeInfo156.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo156);
			ZBChallengeInfo	ChallengeInfo157 = new ZBChallengeInfo();
			ChallengeInfo157.ChallengeID = 40403;
			ChallengeInfo157.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40403");
			ChallengeInfo157.ChallengeType = 100;
			ChallengeInfo157.Param1.IntVal  = 4;
			ChallengeInfo157.Param4.IntVal  = 230004;
			ChallengeInfo157.RewardID = 601001;
			ChallengeInfo157.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo157);
			ZBChallengeInfo	ChallengeInfo158 = new ZBChallengeInfo();
			ChallengeInfo158.ChallengeID = 40404;
			ChallengeInfo158.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40404");
			ChallengeInfo158.ChallengeType = 100;
			ChallengeInfo158.Param1.IntVal  = 4;
			ChallengeInfo158.Param4.IntVal  = 230005;
			ChallengeInfo158.RewardID = 601001;
			ChallengeInfo158.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo158);
			ZBChallengeInfo	ChallengeInfo159 = new ZBChallengeInfo();
			ChallengeInfo159.ChallengeID = 40401;
			ChallengeInfo159.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40401");
			ChallengeInfo159.ChallengeType = 102;
			ChallengeInfo159.Param1.FloatVal  = 60;
			ChallengeInfo159.RewardID = 110105;
			ChallengeInfo159.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo159);
			// 40412 is plain with 120, 40413 uses 5 with 230003, and 40414 uses 5 with 240003.
			ZBChallengeInfo	ChallengeInfo160 = new ZBChallengeInfo();
			ChallengeInfo160.ChallengeID = 40412;
			ChallengeInfo160.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40412");
			ChallengeInfo160.ChallengeType = 100;
			ChallengeInfo160.Param1.IntVal  = 120;
			ChallengeInfo160.RewardID = 601001;
			ChallengeInfo160.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo160);
			ZBChallengeInfo	ChallengeInfo161 = new ZBChallengeInfo();
			ChallengeInfo161.ChallengeID = 40413;
			ChallengeInfo161.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40413");
			ChallengeInfo161.ChallengeType = 100;
			ChallengeInfo161.Param1.IntVal  = 5;
			ChallengeInfo161.Param4.IntVal  = 230003;
			ChallengeInfo161.RewardID = 601001;
			ChallengeInfo161.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo161);
			ZBChallengeInfo	ChallengeInfo162 = new ZBChallengeInfo();
			ChallengeInfo162.ChallengeID = 40414;
			ChallengeInfo162.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40414");
			ChallengeInfo162.ChallengeType = 100;
			ChallengeInfo162.Param1.IntVal  = 5;
			ChallengeInfo162.Param4.IntVal  = 240003;
			ChallengeInfo162.RewardID = 601001;
			ChallengeInfo162.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo162);
			ZBChallengeInfo	ChallengeInfo163 = new ZBChallengeInfo();
			ChallengeInfo163.ChallengeID = 40411;
			ChallengeInfo163.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40411");
			ChallengeInfo163.ChallengeType = 102;
			ChallengeInfo163.Param1.FloatVal  = 60;
			ChallengeInfo163.RewardID = 110105;
			ChallengeInfo163.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo163);
			// 40422 is plain with 133, 40423 uses 5 with 230004, and 40424 uses 7 with 230003.
			ZBChallengeInfo	ChallengeInfo164 = new ZBChallengeInfo();
			ChallengeInfo164.ChallengeID = 40422;
			ChallengeInfo164.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40422");
			ChallengeInfo164.ChallengeType = 100;
			ChallengeInfo164.Param1.IntVal  = 133;
			ChallengeInfo164.RewardID = 601001;
			ChallengeInfo164.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo164);
			ZBChallengeInfo	ChallengeInfo165 = new ZBChallengeInfo();
			ChallengeInfo165.ChallengeID = 40423;
			ChallengeInfo165.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40423");
			ChallengeInfo165.ChallengeType = 100;
			ChallengeInfo165.Param1.IntVal  = 5;
			ChallengeInfo165.Param4.IntVal  = 230004;
			ChallengeInfo165.RewardID = 601001;
			ChallengeInfo165.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo165);
			ZBChallengeInfo	ChallengeInfo166 = new ZBChallengeInfo();
			ChallengeInfo166.ChallengeID = 40424;
			ChallengeInfo166.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40424");
			ChallengeInfo166.ChallengeType = 100;
			ChallengeInfo166.Param1.IntVal  = 7;
			ChallengeInfo166.Param4.IntVal  = 230003;
			ChallengeInfo166.RewardID = 601001;
			ChallengeInfo166.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo166);
			ZBChallengeInfo	ChallengeInfo167 = new ZBChallengeInfo();
			ChallengeInfo167.ChallengeID = 40421;
			ChallengeInfo167.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40421");
			ChallengeInfo167.ChallengeType = 102;
			ChallengeInfo167.Param1.FloatVal  = 60;
			ChallengeInfo167.RewardID = 110105;
			ChallengeInfo167.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo167);
			// 40432 is plain with 135, 40433 uses 2 with 240001, and 40434 uses 8 with 240003.
			ZBChallengeInfo	ChallengeInfo168 = new ZBChallengeInfo();
			ChallengeInfo168.ChallengeID = 40432;
			ChallengeInfo168.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40432");
			ChallengeInfo168.ChallengeType = 100;
			ChallengeInfo168.Param1.IntVal  = 135;
			ChallengeInfo168.RewardID = 601001;
			ChallengeInfo168.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo168);
			ZBChallengeInfo	ChallengeInfo169 = new ZBChallengeInfo();
			ChallengeInfo169.ChallengeID = 40433;
			ChallengeInfo169.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40433");
			ChallengeInfo169.ChallengeType = 100;
			ChallengeInfo169.Param1.IntVal  = 2;
			ChallengeInfo169.Param4.IntVal  = 240001;
			ChallengeInfo169.RewardID = 601001;
			ChallengeInfo169.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo169);
			ZBChallengeInfo	ChallengeInfo170 = new ZBChallengeInfo();
			ChallengeInfo170.ChallengeID = 40434;
			ChallengeInfo170.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40434");
			ChallengeInfo170.ChallengeType = 100;
			ChallengeInfo170.Param1.IntVal  = 8;
			ChallengeInfo170.Param4.IntVal  = 240003;
			ChallengeInfo170.RewardID = 601001;
			ChallengeInfo170.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo170);
			ZBChallengeInfo	ChallengeInfo171 = new ZBChallengeInfo();
			ChallengeInfo171.ChallengeID = 40431;
			ChallengeInfo171.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40431");
			ChallengeInfo171.ChallengeType = 102;
			ChallengeInfo171.Param1.FloatVal  = 60;
			ChallengeInfo171.RewardID = 110105;
			ChallengeInfo171.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo171);
			// 40443 pairs Param1 12 with 230003, the highest Param1 combined with a Param4 up to
			// this point. The type 102 float here is 45, lower than the 60 of the neighbouring
			// groups.
			ZBChallengeInfo	ChallengeInfo172 = new ZBChallengeInfo();
			ChallengeInfo172.ChallengeID = 40442;
			ChallengeInfo172.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40442");
			ChallengeInfo172.ChallengeType = 100;
			ChallengeInfo172.Param1.IntVal  = 145;
			ChallengeInfo172.RewardID = 601001;
			ChallengeInfo172.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo172);
			ZBChallengeInfo	ChallengeInfo173 = new ZBChallengeInfo();
			ChallengeInfo173.ChallengeID = 40443;
			ChallengeInfo173.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40443");
			ChallengeInfo173.ChallengeType = 100;
			ChallengeInfo173.Param1.IntVal  = 12;
			ChallengeInfo173.Param4.IntVal  = 230003;
			ChallengeInfo173.RewardID = 601001;
			ChallengeInfo173.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo173);
			ZBChallengeInfo	ChallengeInfo174 = new ZBChallengeInfo();
			ChallengeInfo174.ChallengeID = 40444;
			ChallengeInfo174.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40444");
			ChallengeInfo174.ChallengeType = 100;
			ChallengeInfo174.Param1.IntVal  = 7;
			ChallengeInfo174.Param4.IntVal  = 240003;
			ChallengeInfo174.RewardID = 601001;
			ChallengeInfo174.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo174);
			ZBChallengeInfo	ChallengeInfo175 = new ZBChallengeInfo();
			ChallengeInfo175.ChallengeID = 40441;
			ChallengeInfo175.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40441");
			ChallengeInfo175.ChallengeType = 102;
			ChallengeInfo175.Param1.FloatVal  = 45;
			ChallengeInfo175.RewardID = 110105;
			ChallengeInfo175.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo175);
			// 40452 is plain with 150, 40453 uses 6 with 220002, and 40454 uses 6 with 230003. The
			// type 102 float is back at 60.
			ZBChallengeInfo	ChallengeInfo176 = new ZBChallengeInfo();
			ChallengeInfo176.ChallengeID = 40452;
			ChallengeInfo176.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40452");
			ChallengeInfo176.ChallengeType = 100;
			ChallengeInfo176.Param1.IntVal  = 150;
			ChallengeInfo176.RewardID = 601001;
			ChallengeInfo176.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo176);
			ZBChallengeInfo	ChallengeInfo177 = new ZBChallengeInfo();
			ChallengeInfo177.ChallengeID = 40453;
			ChallengeInfo177.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40453");
			ChallengeInfo177.ChallengeType = 100;
			ChallengeInfo177.Param1.IntVal  = 6;
			ChallengeInfo177.Param4.IntVal  = 220002;
			ChallengeInfo177.RewardID = 601001;
			ChallengeInfo177.RewardCount = 325;
					 
			AddChallengeInfo(ChallengeInfo177);
			ZBChallengeInfo	ChallengeInfo178 = new ZBChallengeInfo();
			ChallengeInfo178.ChallengeID = 40454;
			ChallengeInfo178.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40454");
			ChallengeInfo178.ChallengeType = 100;
			ChallengeInfo178.Param1.IntVal  = 6;
			ChallengeInfo178.Param4.IntVal  = 230003;
			ChallengeInfo178.RewardID = 601001;
			ChallengeInfo178.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo178);
			ZBChallengeInfo	ChallengeInfo179 = new ZBChallengeInfo();
			ChallengeInfo179.ChallengeID = 40451;
			ChallengeInfo179.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40451");
			ChallengeInfo179.ChallengeType = 102;
			ChallengeInfo179.Param1.FloatVal  = 60;
			ChallengeInfo179.RewardID = 110105;
			ChallengeInfo179.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo179);
			// The ladder is 200, 425, 675. 40463 and 40464 both use 1 with 230002, the first use
			// of 230002, and the type 102 record gives 110106.
			ZBChallengeInfo	ChallengeInfo180 = new ZBChallengeInfo();
			ChallengeInfo180.ChallengeID = 40462;
			ChallengeInfo180.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40462");
			ChallengeInfo180.ChallengeType = 100;
			ChallengeInfo180.Param1.IntVal  = 165;
			ChallengeInfo180.RewardID = 601001;
			ChallengeInfo180.RewardCount = 200;
					 
			AddChallengeInfo(ChallengeInfo180);
			ZBChallengeInfo	ChallengeInfo181 = new ZBChallengeInfo();
			ChallengeInfo181.ChallengeID = 40463;
			ChallengeInfo181.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40463");
			ChallengeInfo181.ChallengeType = 100;
			ChallengeInfo181.Param1.IntVal  = 1;
			ChallengeInfo181.Param4.IntVal  = 230002;
			ChallengeInfo181.RewardID = 601001;
			ChallengeInfo181.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo181);
			ZBChallengeInfo	ChallengeInfo182 = new ZBChallengeInfo();
			ChallengeInfo182.ChallengeID = 40464;
			ChallengeInfo182.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40464");
			ChallengeInfo182.ChallengeType = 100;
			ChallengeInfo182.Param1.IntVal  = 1;
			ChallengeInfo182.Param4.IntVal  = 230002;
			ChallengeInfo182.RewardID = 601001;
			ChallengeInfo182.RewardCount = 675;
					 
			AddChallengeInfo(ChallengeInfo182);
			ZBChallengeInfo	ChallengeInfo183 = new ZBChallengeInfo();
			ChallengeInfo183.ChallengeID = 40461;
			ChallengeInfo183.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40461");
			ChallengeInfo183.ChallengeType = 102;
			ChallengeInfo183.Param1.FloatVal  = 60;
			ChallengeInfo183.RewardID = 110106;
			ChallengeInfo183.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo183);
			// The ladder is 225, 375, 550. 40492 is plain with 175, 40493 uses 3 with 230004,
			// 40494 uses 3 with 230002, and 40491 gives 110106.
			ZBChallengeInfo	ChallengeInfo184 = new ZBChallengeInfo();
			ChallengeInfo184.ChallengeID = 40492;
			ChallengeInfo184.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40492");
			ChallengeInfo184.ChallengeType = 100;
			ChallengeInfo184.Param1.IntVal  = 175;
			ChallengeInfo184.RewardID = 601001;
			ChallengeInfo184.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo184);
			ZBChallengeInfo	ChallengeInfo185 = new ZBChallengeInfo();
			ChallengeInfo185.ChallengeID = 40493;
			ChallengeInfo185.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40493");
			ChallengeInfo185.ChallengeType = 100;
			ChallengeInfo185.Param1.IntVal  = 3;
			ChallengeInfo185.Param4.IntVal  = 230004;
			ChallengeInfo185.RewardID = 601001;
			ChallengeInfo185.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo185);
			ZBChallengeInfo	ChallengeInfo186 = new ZBChallengeInfo();
			ChallengeInfo186.ChallengeID = 40494;
			ChallengeInfo186.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40494");
			ChallengeInfo186.ChallengeType = 100;
			ChallengeInfo186.Param1.IntVal  = 3;
			ChallengeInfo186.Param4.IntVal  = 230002;
			ChallengeInfo186.RewardID = 601001;
			ChallengeInfo186.RewardCount = 550;
					 
			AddChallengeInfo(ChallengeInfo186);
			ZBChallengeInfo	ChallengeInfo187 = new ZBChallengeInfo();
			ChallengeInfo187.ChallengeID = 40491;
			ChallengeInfo187.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40491");
			ChallengeInfo187.ChallengeType = 102;
			ChallengeInfo187.Param1.FloatVal  = 60;
			ChallengeInfo187.RewardID = 110106;
			ChallengeInfo187.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo187);
			// 40482 is plain with 153, 40483 uses 4 with 230004, and 40484 uses 4 with 230005. The
			// type 102 record goes back to 110105, so the type 102 RewardID does not rise steadily
			// with the ID.
			ZBChallengeInfo	ChallengeInfo188 = new ZBChallengeInfo();
			ChallengeInfo188.ChallengeID = 40482;
			ChallengeInfo188.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40482");
			ChallengeInfo188.ChallengeType = 100;
			ChallengeInfo188.Param1.IntVal  = 153;
			ChallengeInfo188.RewardID = 601001;
			ChallengeInfo188.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo188);
			ZBChallengeInfo	ChallengeInfo189 = new ZBChallengeInfo();
			ChallengeInfo189.ChallengeID = 40483;
			ChallengeInfo189.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40483");
			ChallengeInfo189.ChallengeType = 100;
			ChallengeInfo189.Param1.IntVal  = 4;
			ChallengeInfo189.Param4.IntVal  = 230004;
			ChallengeInfo189.RewardID = 601001;
			ChallengeInfo189.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo189);
			ZBChallengeInfo	ChallengeInfo190 = new ZBChallengeInfo();
			ChallengeInfo190.ChallengeID = 40484;
			ChallengeInfo190.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40484");
			ChallengeInfo190.ChallengeType = 100;
			ChallengeInfo190.Param1.IntVal  = 4;
			ChallengeInfo190.Param4.IntVal  = 230005;
			ChallengeInfo190.RewardID = 601001;
			ChallengeInfo190.RewardCount = 550;
					 
			AddChallengeInfo(ChallengeInfo190);
			ZBChallengeInfo	ChallengeInfo191 = new ZBChallengeInfo();
			ChallengeInfo191.ChallengeID = 40481;
			ChallengeInfo191.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40481");
			ChallengeInfo191.ChallengeType = 102;
			ChallengeInfo191.Param1.FloatVal  = 60;
			ChallengeInfo191.RewardID = 110105;
			ChallengeInfo191.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo191);
			// 40472 is plain with 145, 40473 uses 6 with 220002, 40474 uses 4 with 230002, and
			// 40471 gives 110105.
			ZBChallengeInfo	ChallengeInfo192 = new ZBChallengeInfo();
			ChallengeInfo192.ChallengeID = 40472;
			ChallengeInfo192.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40472");
			ChallengeInfo192.ChallengeType = 100;
			ChallengeInfo192.Param1.IntVal  = 145;
			ChallengeInfo192.RewardID = 601001;
			ChallengeInfo192.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo192);
			ZBChallengeInfo	ChallengeInfo193 = new ZBChallengeInfo();
			ChallengeInfo193.ChallengeID = 40473;
			ChallengeInfo193.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40473");
			ChallengeInfo193.ChallengeType = 100;
			ChallengeInfo193.Param1.IntVal  = 6;
			ChallengeInfo193.Param4.IntVal  = 220002;
			ChallengeInfo193.RewardID = 601001;
			ChallengeInfo193.RewardCount = 375;
					 
			AddChallengeInfo(ChallengeInfo193);
			ZBChallengeInfo	ChallengeInfo194 = new ZBChallengeInfo();
			ChallengeInfo194.ChallengeID = 40474;
			ChallengeInfo194.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40474");
			ChallengeInfo194.ChallengeType = 100;
			ChallengeInfo194.Param1.IntVal  = 4;
			ChallengeInfo194.Param4.IntVal  = 230002;
			ChallengeInfo194.RewardID = 601001;
			ChallengeInfo194.RewardCount = 550;
					 
			AddChallengeInfo(ChallengeInfo194);
			ZBChallengeInfo	ChallengeInfo195 = new ZBChallengeInfo();
			ChallengeInfo195.ChallengeID = 40471;
			ChallengeInfo195.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40471");
			ChallengeInfo195.ChallengeType = 102;
			ChallengeInfo195.Param1.FloatVal  = 60;
			ChallengeInfo195.RewardID = 110105;
			ChallengeInfo195.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo195);
			// The ladder is 225, 475, 750. 40503 and 40504 both use 1 with 200041, the first use
			// of 200041, and the type 102 record gives 110106.
			ZBChallengeInfo	ChallengeInfo196 = new ZBChallengeInfo();
			ChallengeInfo196.ChallengeID = 40502;
			ChallengeInfo196.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40502");
			ChallengeInfo196.ChallengeType = 100;
			ChallengeInfo196.Param1.IntVal  = 153;
			ChallengeInfo196.RewardID = 601001;
			ChallengeInfo196.RewardCount = 225;
					 
			AddChallengeInfo(ChallengeInfo196);
			ZBChallengeInfo	ChallengeInfo197 = new ZBChallengeInfo();
			ChallengeInfo197.ChallengeID = 40503;
			ChallengeInfo197.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40503");
			ChallengeInfo197.ChallengeType = 100;
			ChallengeInfo197.Param1.IntVal  = 1;
			ChallengeInfo197.Param4.IntVal  = 200041;
			ChallengeInfo197.RewardID = 601001;
			ChallengeInfo197.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo197);
			ZBChallengeInfo	ChallengeInfo198 = new ZBChallengeInfo();
			ChallengeInfo198.ChallengeID = 40504;
			ChallengeInfo198.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40504");
			ChallengeInfo198.ChallengeType = 100;
			ChallengeInfo198.Param1.IntVal  = 1;
			ChallengeInfo198.Param4.IntVal  = 200041;
			ChallengeInfo198.RewardID = 601001;
			ChallengeInfo198.RewardCount = 750;
					 
			AddChallengeInfo(ChallengeInfo198);
			ZBChallengeInfo	ChallengeInfo199 = new ZBChallengeInfo();
			ChallengeInfo199.ChallengeID = 40501;
			ChallengeInfo199.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40501");
			ChallengeInfo199.ChallengeType = 102;
			ChallengeInfo199.Param1.FloatVal  = 60;
			ChallengeInfo199.RewardID = 110106;
			ChallengeInfo199.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo199);
			// The ladder is 250, 425, 625. 40512 is plain with 103, 40513 uses 3 with 240003, and
			// 40514 uses 3 with 230002.
			ZBChallengeInfo	ChallengeInfo200 = new ZBChallengeInfo();
			ChallengeInfo200.ChallengeID = 40512;
			ChallengeInfo200.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40512");
			ChallengeInfo200.ChallengeType = 100;
			ChallengeInfo200.Param1.IntVal  = 103;
			ChallengeInfo200.RewardID = 601001;
			ChallengeInfo200.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo200);
			ZBChallengeInfo	ChallengeInfo201 = new ZBChallengeInfo();
			ChallengeInfo201.ChallengeID = 40513;
			ChallengeInfo201.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40513");
			ChallengeInfo201.ChallengeType = 100;
			ChallengeInfo201.Param1.IntVal  = 3;
			ChallengeInfo201.Param4.IntVal  = 240003;
			ChallengeInfo201.RewardID = 601001;
			ChallengeInfo201.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo201);
			ZBChallengeInfo	ChallengeInfo202 = new ZBChallengeInfo();
			ChallengeInfo202.ChallengeID = 40514;
			ChallengeInfo202.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40514");
			ChallengeInfo202.ChallengeType = 100;
			ChallengeInfo202.Param1.IntVal  = 3;
			ChallengeInfo202.Param4.IntVal  = 230002;
			ChallengeInfo202.RewardID = 601001;
			ChallengeInfo202.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo202);
			ZBChallengeInfo	ChallengeInfo203 = new ZBChallengeInfo();
			ChallengeInfo203.ChallengeID = 40511;
			ChallengeInfo203.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40511");
			ChallengeInfo203.ChallengeType = 102;
			ChallengeInfo203.Param1.FloatVal  = 60;
			ChallengeInfo203.RewardID = 110105;
			ChallengeInfo203.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo203);
			// 40522 is plain with 150, 40523 uses 1 with 240001, and 40524 uses 3 with 200041; the
			// type 102 record gives 110105.
			ZBChallengeInfo	ChallengeInfo204 = new ZBChallengeInfo();
			ChallengeInfo204.ChallengeID = 40522;
			ChallengeInfo204.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40522");
			ChallengeInfo204.ChallengeType = 100;
			ChallengeInfo204.Param1.IntVal  = 150;
			ChallengeInfo204.RewardID = 601001;
			ChallengeInfo204.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo204);
			ZBChallengeInfo	ChallengeInfo205 = new ZBChallengeInfo();
			ChallengeInfo205.ChallengeID = 40523;
			ChallengeInfo205.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40523");
			ChallengeInfo205.ChallengeType = 100;
			ChallengeInfo205.Param1.IntVal  = 1;
			ChallengeInfo205.Param4.IntVal  = 240001;
			ChallengeInfo205.RewardID = 601001;
			ChallengeInfo205.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo205);
			ZBChallengeInfo	ChallengeInfo206 = new ZBChallengeInfo();
			ChallengeInfo206.ChallengeID = 40524;
			ChallengeInfo206.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40524");
			ChallengeInfo206.ChallengeType = 100;
			ChallengeInfo206.Param1.IntVal  = 3;
			ChallengeInfo206.Param4.IntVal  = 200041;
			ChallengeInfo206.RewardID = 601001;
			ChallengeInfo206.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo206);
			ZBChallengeInfo	ChallengeInfo207 = new ZBChallengeInfo();
			ChallengeInfo207.ChallengeID = 40521;
			ChallengeInfo207.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40521");
			ChallengeInfo207.ChallengeType = 102;
			ChallengeInfo207.Param1.FloatVal  = 60;
			ChallengeInfo207.RewardID = 110105;
			ChallengeInfo207.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo207);
			// 40562 is plain with 95, 40563 uses 4 with 230003, and 40564 uses 4 with 200041.
			ZBChallengeInfo	ChallengeInfo208 = new ZBChallengeInfo();
			ChallengeInfo208.ChallengeID = 40562;
			ChallengeInfo208.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40562");
			ChallengeInfo208.ChallengeType = 100;
			ChallengeInfo208.Param1.IntVal  = 95;
			ChallengeInfo208.RewardID = 601001;
			ChallengeInfo208.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo208);
			ZBChallengeInfo	ChallengeInfo209 = new ZBChallengeInfo();
			ChallengeInfo209.ChallengeID = 40563;
			ChallengeInfo209.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40563");
			ChallengeInfo209.ChallengeType = 100;
			ChallengeInfo209.Param1.IntVal  = 4;
			ChallengeInfo209.Param4.IntVal  = 230003;
			ChallengeInfo209.RewardID = 601001;
			ChallengeInfo209.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo209);
			ZBChallengeInfo	ChallengeInfo210 = new ZBChallengeInfo();
			ChallengeInfo210.ChallengeID = 40564;
			ChallengeInfo210.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40564");
			ChallengeInfo210.ChallengeType = 100;
			ChallengeInfo210.Param1.IntVal  = 4;
			ChallengeInfo210.Param4.IntVal  = 200041;
			ChallengeInfo210.RewardID = 601001;
			ChallengeInfo210.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo210);
			ZBChallengeInfo	ChallengeInfo211 = new ZBChallengeInfo();
			ChallengeInfo211.ChallengeID = 40561;
			ChallengeInfo211.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40561");
			ChallengeInfo211.ChallengeType = 102;
			ChallengeInfo211.Param1.FloatVal  = 60;
			ChallengeInfo211.RewardID = 110105;
			ChallengeInfo211.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo211);
			// 40542 is plain with 90, 40543 is type 103 with 360, and 40544 uses 4 with 230002.
			ZBChallengeInfo	ChallengeInfo212 = new ZBChallengeInfo();
			ChallengeInfo212.ChallengeID = 40542;
			ChallengeInfo212.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40542");
			ChallengeInfo212.ChallengeType = 100;
			ChallengeInfo212.Param1.IntVal  = 90;
			ChallengeInfo212.RewardID = 601001;
			ChallengeInfo212.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo212);
			ZBChallengeInfo	ChallengeInfo213 = new ZBChallengeInfo();
			ChallengeInfo213.ChallengeID = 40543;
			ChallengeInfo213.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40543");
			ChallengeInfo213.ChallengeType = 103;
			ChallengeInfo213.Param1.IntVal  = 360;
			ChallengeInfo213.RewardID = 601001;
			ChallengeInfo213.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo213);
			ZBChallengeInfo	ChallengeInfo214 = new ZBChallengeInfo();
			ChallengeInfo214.ChallengeID = 40544;
			ChallengeInfo214.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40544");
			ChallengeInfo214.ChallengeType = 100;
			ChallengeInfo214.Param1.IntVal  = 4;
			ChallengeInfo214.Param4.IntVal  = 230002;
			ChallengeInfo214.RewardID = 601001;
			ChallengeInfo214.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo214);
			ZBChallengeInfo	ChallengeInfo215 = new ZBChallengeInfo();
			ChallengeInfo215.ChallengeID = 40541;
			ChallengeInfo215.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40541");
			ChallengeInfo215.ChallengeType = 102;
			ChallengeInfo215.Param1.FloatVal  = 60;
			ChallengeInfo215.RewardID = 110105;
			ChallengeInfo215.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo215);
			// 40552 is plain with 85, 40553 uses 1 with 240001, and 40554 uses 5 with 230003.
			ZBChallengeInfo	ChallengeInfo216 = new ZBChallengeInfo();
			ChallengeInfo216.ChallengeID = 40552;
			ChallengeInfo216.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40552");
			ChallengeInfo216.ChallengeType = 100;
			ChallengeInfo216.Param1.IntVal  = 85;
			ChallengeInfo216.RewardID = 601001;
			ChallengeInfo216.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo216);
			ZBChallengeInfo	ChallengeInfo217 = new ZBChallengeInfo();
			ChallengeInfo217.ChallengeID = 40553;
			ChallengeInfo217.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40553");
			ChallengeInfo217.ChallengeType = 100;
			ChallengeInfo217.Param1.IntVal  = 1;
			ChallengeInfo217.Param4.IntVal  = 240001;
			ChallengeInfo217.RewardID = 601001;
			ChallengeInfo217.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo217);
			ZBChallengeInfo	ChallengeInfo218 = new ZBChallengeInfo();
			ChallengeInfo218.ChallengeID = 40554;
			ChallengeInfo218.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40554");
			ChallengeInfo218.ChallengeType = 100;
			ChallengeInfo218.Param1.IntVal  = 5;
			ChallengeInfo218.Param4.IntVal  = 230003;
			ChallengeInfo218.RewardID = 601001;
			ChallengeInfo218.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo218);
			ZBChallengeInfo	ChallengeInfo219 = new ZBChallengeInfo();
			ChallengeInfo219.ChallengeID = 40551;
			ChallengeInfo219.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40551");
			ChallengeInfo219.ChallengeType = 102;
			ChallengeInfo219.Param1.FloatVal  = 60;
			ChallengeInfo219.RewardID = 110105;
			ChallengeInfo219.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo219);
			// 40593 is type 100 with Param1 160 and no Param4, placed in the middle slot where the
			// neighbouring groups have a record that does carry a Param4. The ladder stays at 250,
			// 425, 625.
			ZBChallengeInfo	ChallengeInfo220 = new ZBChallengeInfo();
			ChallengeInfo220.ChallengeID = 40592;
			ChallengeInfo220.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40592");
			ChallengeInfo220.ChallengeType = 100;
			ChallengeInfo220.Param1.IntVal  = 113;
			ChallengeInfo220.RewardID = 601001;
			ChallengeInfo220.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo220);
			ZBChallengeInfo	ChallengeInfo221 = new ZBChallengeInfo();
			ChallengeInfo221.ChallengeID = 40593;
			ChallengeInfo221.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40593");
			ChallengeInfo221.ChallengeType = 100;
			ChallengeInfo221.Param1.IntVal  = 160;
			ChallengeInfo221.RewardID = 601001;
			ChallengeInfo221.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo221);
			ZBChallengeInfo	ChallengeInfo222 = new ZBChallengeInfo();
			ChallengeInfo222.ChallengeID = 40594;
			ChallengeInfo222.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40594");
			ChallengeInfo222.ChallengeType = 100;
			ChallengeInfo222.Param1.IntVal  = 4;
			ChallengeInfo222.Param4.IntVal  = 200041;
			ChallengeInfo222.RewardID = 601001;
			ChallengeInfo222.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo222);
			ZBChallengeInfo	ChallengeInfo223 = new ZBChallengeInfo();
			ChallengeInfo223.ChallengeID = 40591;
			ChallengeInfo223.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40591");
			ChallengeInfo223.ChallengeType = 102;
			ChallengeInfo223.Param1.FloatVal  = 60;
			ChallengeInfo223.RewardID = 110105;
			ChallengeInfo223.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo223);
			// 40582 is plain with 111, 40583 uses 4 with 240003, and 40584 uses 5 with 230002.
			ZBChallengeInfo	ChallengeInfo224 = new ZBChallengeInfo();
			ChallengeInfo224.ChallengeID = 40582;
			ChallengeInfo224.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40582");
			ChallengeInfo224.ChallengeType = 100;
			ChallengeInfo224.Param1.IntVal  = 111;
			ChallengeInfo224.RewardID = 601001;
			ChallengeInfo224.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo224);
			ZBChallengeInfo	ChallengeInfo225 = new ZBChallengeInfo();
			ChallengeInfo225.ChallengeID = 40583;
			ChallengeInfo225.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40583");
			ChallengeInfo225.ChallengeType = 100;
			ChallengeInfo225.Param1.IntVal  = 4;
			ChallengeInfo225.Param4.IntVal  = 240003;
			ChallengeInfo225.RewardID = 601001;
			ChallengeInfo225.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo225);
			ZBChallengeInfo	ChallengeInfo226 = new ZBChallengeInfo();
			ChallengeInfo226.ChallengeID = 40584;
			ChallengeInfo226.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40584");
			ChallengeInfo226.ChallengeType = 100;
			ChallengeInfo226.Param1.IntVal  = 5;
			ChallengeInfo226.Param4.IntVal  = 230002;
			ChallengeInfo226.RewardID = 601001;
			ChallengeInfo226.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo226);
			ZBChallengeInfo	ChallengeInfo227 = new ZBChallengeInfo();
			ChallengeInfo227.ChallengeID = 40581;
			ChallengeInfo227.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40581");
			ChallengeInfo227.ChallengeType = 102;
			ChallengeInfo227.Param1.FloatVal  = 60;
			ChallengeInfo227.RewardID = 110105;
			ChallengeInfo227.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo227);
			// 40572 is plain with 128, 40573 uses 2 with 240001, and 40574 uses 6 with 200041.
			ZBChallengeInfo	ChallengeInfo228 = new ZBChallengeInfo();
			ChallengeInfo228.ChallengeID = 40572;
			ChallengeInfo228.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40572");
			ChallengeInfo228.ChallengeType = 100;
			ChallengeInfo228.Param1.IntVal  = 128;
			ChallengeInfo228.RewardID = 601001;
			ChallengeInfo228.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo228);
			ZBChallengeInfo	ChallengeInfo229 = new ZBChallengeInfo();
			ChallengeInfo229.ChallengeID = 40573;
			ChallengeInfo229.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40573");
			ChallengeInfo229.ChallengeType = 100;
			ChallengeInfo229.Param1.IntVal  = 2;
			ChallengeInfo229.Param4.IntVal  = 240001;
			ChallengeInfo229.RewardID = 601001;
			ChallengeInfo229.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo229);
			ZBChallengeInfo	ChallengeInfo230 = new ZBChallengeInfo();
			ChallengeInfo230.ChallengeID = 40574;
			ChallengeInfo230.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40574");
			ChallengeInfo230.ChallengeType = 100;
			ChallengeInfo230.Param1.IntVal  = 6;
			ChallengeInfo230.Param4.IntVal  = 200041;
			ChallengeInfo230.RewardID = 601001;
			ChallengeInfo230.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo230);
			ZBChallengeInfo	ChallengeInfo231 = new ZBChallengeInfo();
			ChallengeInfo231.ChallengeID = 40571;
			ChallengeInfo231.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40571");
			ChallengeInfo231.ChallengeType = 102;
			ChallengeInfo231.Param1.FloatVal  = 60;
			ChallengeInfo231.RewardID = 110105;
			ChallengeInfo231.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo231);
			// 40532 is plain with 78, 40533 uses 2 with 240001, and 40534 uses 6 with 230003.
			ZBChallengeInfo	ChallengeInfo232 = new ZBChallengeInfo();
			ChallengeInfo232.ChallengeID = 40532;
			ChallengeInfo232.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40532");
			ChallengeInfo232.ChallengeType = 100;
			ChallengeInfo232.Param1.IntVal  = 78;
			ChallengeInfo232.RewardID = 601001;
			ChallengeInfo232.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo232);
			ZBChallengeInfo	ChallengeInfo233 = new ZBChallengeInfo();
			ChallengeInfo233.ChallengeID = 40533;
			ChallengeInfo233.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40533");
			ChallengeInfo233.ChallengeType = 100;
			ChallengeInfo233.Param1.IntVal  = 2;
			ChallengeInfo233.Param4.IntVal  = 240001;
			ChallengeInfo233.RewardID = 601001;
			ChallengeInfo233.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo233);
			ZBChallengeInfo	ChallengeInfo234 = new ZBChallengeInfo();
			ChallengeInfo234.ChallengeID = 40534;
			ChallengeInfo234.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40534");
			ChallengeInfo234.ChallengeType = 100;
			ChallengeInfo234.Param1.IntVal  = 6;
			ChallengeInfo234.Param4.IntVal  = 230003;
			ChallengeInfo234.RewardID = 601001;
			ChallengeInfo234.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo234);
			ZBChallengeInfo	ChallengeInfo235 = new ZBChallengeInfo();
			ChallengeInfo235.ChallengeID = 40531;
			ChallengeInfo235.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40531");
			ChallengeInfo235.ChallengeType = 102;
			ChallengeInfo235.Param1.FloatVal  = 60;
			ChallengeInfo235.RewardID = 110105;
			ChallengeInfo235.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo235);
			// 40603 and 40604 set identical parameters, 6 with 240003, and are told apart only by
			// ID, description and reward, 425 against 625.
			ZBChallengeInfo	ChallengeInfo236 = new ZBChallengeInfo();
			ChallengeInfo236.ChallengeID = 40602;
			ChallengeInfo236.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40602");
			ChallengeInfo236.ChallengeType = 100;
			ChallengeInfo236.Param1.IntVal  = 115;
			ChallengeInfo236.RewardID = 601001;
			ChallengeInfo236.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo236);
			ZBChallengeInfo	ChallengeInfo237 = new ZBChallengeInfo();
			ChallengeInfo237.ChallengeID = 40603;
			ChallengeInfo237.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40603");
			ChallengeInfo237.ChallengeType = 100;
			ChallengeInfo237.Param1.IntVal  = 6;
			ChallengeInfo237.Param4.IntVal  = 240003;
			ChallengeInfo237.RewardID = 601001;
			ChallengeInfo237.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo237);
			ZBChallengeInfo	ChallengeInfo238 = new ZBChallengeInfo();
			ChallengeInfo238.ChallengeID = 40604;
			ChallengeInfo238.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40604");
			ChallengeInfo238.ChallengeType = 100;
			ChallengeInfo238.Param1.IntVal  = 6;
			ChallengeInfo238.Param4.IntVal  = 240003;
			ChallengeInfo238.RewardID = 601001;
			ChallengeInfo238.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo238);
			ZBChallengeInfo	ChallengeInfo239 = new ZBChallengeInfo();
			ChallengeInfo239.ChallengeID = 40601;
			ChallengeInfo239.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40601");
			ChallengeInfo239.ChallengeType = 102;
			ChallengeInfo239.Param1.FloatVal  = 60;
			ChallengeInfo239.RewardID = 110105;
			ChallengeInfo239.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo239);
			// 40612 is plain with 90, 40613 uses 7 with 230002, and 40614 uses 6 with 200041.
			ZBChallengeInfo	ChallengeInfo240 = new ZBChallengeInfo();
			ChallengeInfo240.ChallengeID = 40612;
			ChallengeInfo240.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40612");
			ChallengeInfo240.ChallengeType = 100;
			ChallengeInfo240.Param1.IntVal  = 90;
			ChallengeInfo240.RewardID = 601001;
			ChallengeInfo240.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo240);
			ZBChallengeInfo	ChallengeInfo241 = new ZBChallengeInfo();
			ChallengeInfo241.ChallengeID = 40613;
			ChallengeInfo241.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40613");
			ChallengeInfo241.ChallengeType = 100;
			ChallengeInfo241.Param1.IntVal  = 7;
			ChallengeInfo241.Param4.IntVal  = 230002;
			ChallengeInfo241.RewardID = 601001;
			ChallengeInfo241.RewardCount = 425;
					 
			AddChallengeInfo(ChallengeInfo241);
			ZBChallengeInfo	ChallengeInfo242 = new ZBChallengeInfo();
			ChallengeInfo242.ChallengeID = 40614;
			ChallengeInfo242.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40614");
			ChallengeInfo242.ChallengeType = 100;
			ChallengeInfo242.Param1.IntVal  = 6;
			ChallengeInfo242.Param4.IntVal  = 200041;
			ChallengeInfo242.RewardID = 601001;
			ChallengeInfo242.RewardCount = 625;
					 
			AddChallengeInfo(ChallengeInfo242);
			ZBChallengeInfo	ChallengeInfo243 = new ZBChallengeInfo();
			ChallengeInfo243.ChallengeID = 40611;
			ChallengeInfo243.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40611");
			ChallengeInfo243.ChallengeType = 102;
			ChallengeInfo243.Param1.FloatVal  = 60;
			ChallengeInfo243.RewardID = 110105;
			ChallengeInfo243.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo243);
			// This group has the largest rewards so far: 40623 and 40624 both use 1 with 260001,
			// for 1425 and 2625. The type 102 record gives 110107, its first use.
			ZBChallengeInfo	ChallengeInfo244 = new ZBChallengeInfo();
			ChallengeInfo244.ChallengeID = 40622;
			ChallengeInfo244.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40622");
			ChallengeInfo244.ChallengeType = 100;
			ChallengeInfo244.Param1.IntVal  = 153;
			ChallengeInfo244.RewardID = 601001;
			ChallengeInfo244.RewardCount = 250;
					 
			AddChallengeInfo(ChallengeInfo244);
			ZBChallengeInfo	ChallengeInfo245 = new ZBChallengeInfo();
			ChallengeInfo245.ChallengeID = 40623;
			ChallengeInfo245.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40623");
			ChallengeInfo245.ChallengeType = 100;
			ChallengeInfo245.Param1.IntVal  = 1;
			ChallengeInfo245.Param4.IntVal  = 260001;
			ChallengeInfo245.RewardID = 601001;
			ChallengeInfo245.RewardCount = 1425;
					 
			AddChallengeInfo(ChallengeInfo245);
			ZBChallengeInfo	ChallengeInfo246 = new ZBChallengeInfo();
			ChallengeInfo246.ChallengeID = 40624;
			ChallengeInfo246.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40624");
			ChallengeInfo246.ChallengeType = 100;
			ChallengeInfo246.Param1.IntVal  = 1;
			ChallengeInfo246.Param4.IntVal  = 260001;
			ChallengeInfo246.RewardID = 601001;
			ChallengeInfo246.RewardCount = 2625;
					 
			AddChallengeInfo(ChallengeInfo246);
			ZBChallengeInfo	ChallengeInfo247 = new ZBChallengeInfo();
			ChallengeInfo247.ChallengeID = 40621;
			ChallengeInfo247.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40621");
			ChallengeInfo247.ChallengeType = 102;
			ChallengeInfo247.Param1.FloatVal  = 60;
			ChallengeInfo247.RewardID = 110107;
			ChallengeInfo247.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo247);
			// The ladder is 275, 475, 700. From this group on, each type 102 float is 120, double
			// the usual 60 before. 40632 carries a Param4 of 200049 in the first slot.
			ZBChallengeInfo	ChallengeInfo248 = new ZBChallengeInfo();
			ChallengeInfo248.ChallengeID = 40632;
			ChallengeInfo248.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40632");
			ChallengeInfo248.ChallengeType = 100;
			ChallengeInfo248.Param1.IntVal  = 4;
			ChallengeInfo248.Param4.IntVal  = 200049;
			ChallengeInfo248.RewardID = 601001;
			ChallengeInfo248.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo248);
			ZBChallengeInfo	ChallengeInfo249 = new ZBChallengeInfo();
			ChallengeInfo249.ChallengeID = 40633;
			ChallengeInfo249.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40633");
			ChallengeInfo249.ChallengeType = 103;
			ChallengeInfo249.Param1.IntVal  = 390;
			ChallengeInfo249.RewardID = 601001;
			ChallengeInfo249.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo249);
			ZBChallengeInfo	ChallengeInfo250 = new ZBChallengeInfo();
			ChallengeInfo250.ChallengeID = 40634;
			ChallengeInfo250.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40634");
			ChallengeInfo250.ChallengeType = 100;
			ChallengeInfo250.Param1.IntVal  = 6;
			ChallengeInfo250.Param4.IntVal  = 200052;
			ChallengeInfo250.RewardID = 601001;
			ChallengeInfo250.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo250);
			ZBChallengeInfo	ChallengeInfo251 = new ZBChallengeInfo();
			ChallengeInfo251.ChallengeID = 40631;
			ChallengeInfo251.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40631");
			ChallengeInfo251.ChallengeType = 102;
			ChallengeInfo251.Param1.FloatVal  = 120;
			ChallengeInfo251.RewardID = 110106;
			ChallengeInfo251.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo251);
			// 40643 is type 104 with 609007, the same value as 40162. 40644 uses 7 with 200049.
			ZBChallengeInfo	ChallengeInfo252 = new ZBChallengeInfo();
			ChallengeInfo252.ChallengeID = 40642;
			ChallengeInfo252.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40642");
			ChallengeInfo252.ChallengeType = 100;
			ChallengeInfo252.Param1.IntVal  = 135;
			ChallengeInfo252.RewardID = 601001;
			ChallengeInfo252.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo252);
			ZBChallengeInfo	ChallengeInfo253 = new ZBChallengeInfo();
			ChallengeInfo253.ChallengeID = 40643;
			ChallengeInfo253.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40643");
			ChallengeInfo253.ChallengeType = 104;
			ChallengeInfo253.Param1.IntVal  = 609007;
			ChallengeInfo253.RewardID = 601001;
			ChallengeInfo253.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo253);
			ZBChallengeInfo	ChallengeInfo254 = new ZBChallengeInfo();
			ChallengeInfo254.ChallengeID = 40644;
			ChallengeInfo254.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40644");
			ChallengeInfo254.ChallengeType = 100;
			ChallengeInfo254.Param1.IntVal  = 7;
			ChallengeInfo254.Param4.IntVal  = 200049;
			ChallengeInfo254.RewardID = 601001;
			ChallengeInfo254.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo254);
			ZBChallengeInfo	ChallengeInfo255 = new ZBChallengeInfo();
			ChallengeInfo255.ChallengeID = 40641;
			ChallengeInfo255.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40641");
			ChallengeInfo255.ChallengeType = 102;
			ChallengeInfo255.Param1.FloatVal  = 120;
			ChallengeInfo255.RewardID = 110106;
			ChallengeInfo255.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo255);
			// 40673 is type 103 with 459. 40672 uses 6 with 220002, and 40674 uses 7 with 230003.
			ZBChallengeInfo	ChallengeInfo256 = new ZBChallengeInfo();
			ChallengeInfo256.ChallengeID = 40672;
			ChallengeInfo256.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40672");
			ChallengeInfo256.ChallengeType = 100;
			ChallengeInfo256.Param1.IntVal  = 6;
			ChallengeInfo256.Param4.IntVal  = 220002;
			ChallengeInfo256.RewardID = 601001;
			ChallengeInfo256.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo256);
			ZBChallengeInfo	ChallengeInfo257 = new ZBChallengeInfo();
			ChallengeInfo257.ChallengeID = 40673;
			ChallengeInfo257.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40673");
			ChallengeInfo257.ChallengeType = 103;
			ChallengeInfo257.Param1.IntVal  = 459;
			ChallengeInfo257.RewardID = 601001;
			ChallengeInfo257.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo257);
			ZBChallengeInfo	ChallengeInfo258 = new ZBChallengeInfo();
			ChallengeInfo258.ChallengeID = 40674;
			ChallengeInfo258.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40674");
			ChallengeInfo258.ChallengeType = 100;
			ChallengeInfo258.Param1.IntVal  = 7;
			ChallengeInfo258.Param4.IntVal  = 230003;
			ChallengeInfo258.RewardID = 601001;
			ChallengeInfo258.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo258);
			ZBChallengeInfo	ChallengeInfo259 = new ZBChallengeInfo();
			ChallengeInfo259.ChallengeID = 40671;
			ChallengeInfo259.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40671");
			ChallengeInfo259.ChallengeType = 102;
			ChallengeInfo259.Param1.FloatVal  = 120;
			ChallengeInfo259.RewardID = 110106;
			ChallengeInfo259.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo259);
			// 40652 is plain with 180, 40653 uses 5 with 230004, and 40654 uses 9 with 200049.
			ZBChallengeInfo	ChallengeInfo260 = new ZBChallengeInfo();
			ChallengeInfo260.ChallengeID = 40652;
			ChallengeInfo260.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40652");
			ChallengeInfo260.ChallengeType = 100;
			ChallengeInfo260.Param1.IntVal  = 180;
			ChallengeInfo260.RewardID = 601001;
			ChallengeInfo260.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo260);
			ZBChallengeInfo	ChallengeInfo261 = new ZBChallengeInfo();
			ChallengeInfo261.ChallengeID = 40653;
			ChallengeInfo261.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40653");
			ChallengeInfo261.ChallengeType = 100;
			ChallengeInfo261.Param1.IntVal  = 5;
			ChallengeInfo261.Param4.IntVal  = 230004;
			ChallengeInfo261.RewardID = 601001;
			ChallengeInfo261.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo261);
			ZBChallengeInfo	ChallengeInfo262 = new ZBChallengeInfo();
			ChallengeInfo262.ChallengeID = 40654;
			ChallengeInfo262.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40654");
			ChallengeInfo262.ChallengeType = 100;
			ChallengeInfo262.Param1.IntVal  = 9;
			ChallengeInfo262.Param4.IntVal  = 200049;
			ChallengeInfo262.RewardID = 601001;
			ChallengeInfo262.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo262);
			ZBChallengeInfo	ChallengeInfo263 = new ZBChallengeInfo();
			ChallengeInfo263.ChallengeID = 40651;
			ChallengeInfo263.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40651");
			ChallengeInfo263.ChallengeType = 102;
			ChallengeInfo263.Param1.FloatVal  = 120;
			ChallengeInfo263.RewardID = 110106;
			ChallengeInfo263.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo263);
			// 40663 is type 103 with 411. 40662 uses 6 with 230004, and 40664 uses 8 with 200052.
			ZBChallengeInfo	ChallengeInfo264 = new ZBChallengeInfo();
			ChallengeInfo264.ChallengeID = 40662;
			ChallengeInfo264.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40662");
			ChallengeInfo264.ChallengeType = 100;
			ChallengeInfo264.Param1.IntVal  = 6;
			ChallengeInfo264.Param4.IntVal  = 230004;
			ChallengeInfo264.RewardID = 601001;
			ChallengeInfo264.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo264);
			ZBChallengeInfo	ChallengeInfo265 = new ZBChallengeInfo();
			ChallengeInfo265.ChallengeID = 40663;
			ChallengeInfo265.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40663");
			ChallengeInfo265.ChallengeType = 103;
			ChallengeInfo265.Param1.IntVal  = 411;
			ChallengeInfo265.RewardID = 601001;
			ChallengeInfo265.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo265);
			ZBChallengeInfo	ChallengeInfo266 = new ZBChallengeInfo();
			ChallengeInfo266.ChallengeID = 40664;
			ChallengeInfo266.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40664");
			ChallengeInfo266.ChallengeType = 100;
			ChallengeInfo266.Param1.IntVal  = 8;
			ChallengeInfo266.Param4.IntVal  = 200052;
			ChallengeInfo266.RewardID = 601001;
			ChallengeInfo266.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo266);
			ZBChallengeInfo	ChallengeInfo267 = new ZBChallengeInfo();
			ChallengeInfo267.ChallengeID = 40661;
			ChallengeInfo267.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40661");
			ChallengeInfo267.ChallengeType = 102;
			ChallengeInfo267.Param1.FloatVal  = 120;
			ChallengeInfo267.RewardID = 110106;
			ChallengeInfo267.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo267);
			// 40702 uses 6 with 200050, the first use of 200050. 40703 is type 103 with 396, and
			// 40704 uses 6 with 200051.
			ZBChallengeInfo	ChallengeInfo268 = new ZBChallengeInfo();
			ChallengeInfo268.ChallengeID = 40702;
			ChallengeInfo268.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40702");
			ChallengeInfo268.ChallengeType = 100;
			ChallengeInfo268.Param1.IntVal  = 6;
			ChallengeInfo268.Param4.IntVal  = 200050;
			ChallengeInfo268.RewardID = 601001;
			ChallengeInfo268.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo268);
			ZBChallengeInfo	ChallengeInfo269 = new ZBChallengeInfo();
			ChallengeInfo269.ChallengeID = 40703;
			ChallengeInfo269.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40703");
			ChallengeInfo269.ChallengeType = 103;
			ChallengeInfo269.Param1.IntVal  = 396;
			ChallengeInfo269.RewardID = 601001;
			ChallengeInfo269.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo269);
			ZBChallengeInfo	ChallengeInfo270 = new ZBChallengeInfo();
			ChallengeInfo270.ChallengeID = 40704;
			ChallengeInfo270.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40704");
			ChallengeInfo270.ChallengeType = 100;
			ChallengeInfo270.Param1.IntVal  = 6;
			ChallengeInfo270.Param4.IntVal  = 200051;
			ChallengeInfo270.RewardID = 601001;
			ChallengeInfo270.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo270);
			ZBChallengeInfo	ChallengeInfo271 = new ZBChallengeInfo();
			ChallengeInfo271.ChallengeID = 40701;
			ChallengeInfo271.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40701");
			ChallengeInfo271.ChallengeType = 102;
			ChallengeInfo271.Param1.FloatVal  = 120;
			ChallengeInfo271.RewardID = 110106;
			ChallengeInfo271.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo271);
			// 40713 is type 103 with 507. 40712 uses 5 with 200051, and 40714 uses 7 with 220002.
			ZBChallengeInfo	ChallengeInfo272 = new ZBChallengeInfo();
			ChallengeInfo272.ChallengeID = 40712;
			ChallengeInfo272.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40712");
			ChallengeInfo272.ChallengeType = 100;
			ChallengeInfo272.Param1.IntVal  = 5;
			ChallengeInfo272.Param4.IntVal  = 200051;
			ChallengeInfo272.RewardID = 601001;
			ChallengeInfo272.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo272);
			ZBChallengeInfo	ChallengeInfo273 = new ZBChallengeInfo();
			ChallengeInfo273.ChallengeID = 40713;
			ChallengeInfo273.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40713");
			ChallengeInfo273.ChallengeType = 103;
			ChallengeInfo273.Param1.IntVal  = 507;
			ChallengeInfo273.RewardID = 601001;
			ChallengeInfo273.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo273);
			ZBChallengeInfo	ChallengeInfo274 = new ZBChallengeInfo();
			ChallengeInfo274.ChallengeID = 40714;
			ChallengeInfo274.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40714");
			ChallengeInfo274.ChallengeType = 100;
			ChallengeInfo274.Param1.IntVal  = 7;
			ChallengeInfo274.Param4.IntVal  = 220002;
			ChallengeInfo274.RewardID = 601001;
			ChallengeInfo274.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo274);
			ZBChallengeInfo	ChallengeInfo275 = new ZBChallengeInfo();
			ChallengeInfo275.ChallengeID = 40711;
			ChallengeInfo275.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40711");
			ChallengeInfo275.ChallengeType = 102;
			ChallengeInfo275.Param1.FloatVal  = 120;
			ChallengeInfo275.RewardID = 110106;
			ChallengeInfo275.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo275);
			// 40693 is type 103 with 588, the largest type 103 value in the table. 40692 uses 6
			// with 230005, and 40694 uses 7 with 200050.
			ZBChallengeInfo	ChallengeInfo276 = new ZBChallengeInfo();
			ChallengeInfo276.ChallengeID = 40692;
			ChallengeInfo276.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40692");
			ChallengeInfo276.ChallengeType = 100;
			ChallengeInfo276.Param1.IntVal  = 6;
			ChallengeInfo276.Param4.IntVal  = 230005;
			ChallengeInfo276.RewardID = 601001;
			ChallengeInfo276.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo276);
			ZBChallengeInfo	ChallengeInfo277 = new ZBChallengeInfo();
			ChallengeInfo277.ChallengeID = 40693;
			ChallengeInfo277.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40693");
			ChallengeInfo277.ChallengeType = 103;
			ChallengeInfo277.Param1.IntVal  = 588;
			ChallengeInfo277.RewardID = 601001;
			ChallengeInfo277.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo277);
			ZBChallengeInfo	ChallengeInfo278 = new ZBChallengeInfo();
			ChallengeInfo278.ChallengeID = 40694;
			ChallengeInfo278.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40694");
			ChallengeInfo278.ChallengeType = 100;
			ChallengeInfo278.Param1.IntVal  = 7;
			ChallengeInfo278.Param4.IntVal  = 200050;
			ChallengeInfo278.RewardID = 601001;
			ChallengeInfo278.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo278);
			ZBChallengeInfo	ChallengeInfo279 = new ZBChallengeInfo();
			ChallengeInfo279.ChallengeID = 40691;
			ChallengeInfo279.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40691");
			ChallengeInfo279.ChallengeType = 102;
			ChallengeInfo279.Param1.FloatVal  = 120;
			ChallengeInfo279.RewardID = 110106;
			ChallengeInfo279.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo279);
			// 40683 is a plain type 100 record with 144 in the middle slot. 40682 uses 7 with
			// 200049, and 40684 uses 8 with 200052.
			ZBChallengeInfo	ChallengeInfo280 = new ZBChallengeInfo();
			ChallengeInfo280.ChallengeID = 40682;
			ChallengeInfo280.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40682");
			ChallengeInfo280.ChallengeType = 100;
			ChallengeInfo280.Param1.IntVal  = 7;
			ChallengeInfo280.Param4.IntVal  = 200049;
			ChallengeInfo280.RewardID = 601001;
			ChallengeInfo280.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo280);
			ZBChallengeInfo	ChallengeInfo281 = new ZBChallengeInfo();
			ChallengeInfo281.ChallengeID = 40683;
			ChallengeInfo281.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40683");
			ChallengeInfo281.ChallengeType = 100;
			ChallengeInfo281.Param1.IntVal  = 144;
			ChallengeInfo281.RewardID = 601001;
			ChallengeInfo281.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo281);
			ZBChallengeInfo	ChallengeInfo282 = new ZBChallengeInfo();
			ChallengeInfo282.ChallengeID = 40684;
			ChallengeInfo282.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40684");
			ChallengeInfo282.ChallengeType = 100;
			ChallengeInfo282.Param1.IntVal  = 8;
			ChallengeInfo282.Param4.IntVal  = 200052;
			ChallengeInfo282.RewardID = 601001;
			ChallengeInfo282.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo282);
			ZBChallengeInfo	ChallengeInfo283 = new ZBChallengeInfo();
			ChallengeInfo283.ChallengeID = 40681;
			ChallengeInfo283.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40681");
			ChallengeInfo283.ChallengeType = 102;
			ChallengeInfo283.Param1.FloatVal  = 120;
			ChallengeInfo283.RewardID = 110106;
			ChallengeInfo283.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo283);
			// The type 103 record 40724 (579) takes the top 601001 reward of 700. 40722 is plain
			// with 168, and 40723 uses 7 with 230003.
			ZBChallengeInfo	ChallengeInfo284 = new ZBChallengeInfo();
			ChallengeInfo284.ChallengeID = 40722;
			ChallengeInfo284.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40722");
			ChallengeInfo284.ChallengeType = 100;
			ChallengeInfo284.Param1.IntVal  = 168;
			ChallengeInfo284.RewardID = 601001;
			ChallengeInfo284.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo284);
			ZBChallengeInfo	ChallengeInfo285 = new ZBChallengeInfo();
			ChallengeInfo285.ChallengeID = 40723;
			ChallengeInfo285.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40723");
			ChallengeInfo285.ChallengeType = 100;
			ChallengeInfo285.Param1.IntVal  = 7;
			ChallengeInfo285.Param4.IntVal  = 230003;
			ChallengeInfo285.RewardID = 601001;
			ChallengeInfo285.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo285);
			ZBChallengeInfo	ChallengeInfo286 = new ZBChallengeInfo();
			ChallengeInfo286.ChallengeID = 40724;
			ChallengeInfo286.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40724");
			ChallengeInfo286.ChallengeType = 103;
			ChallengeInfo286.Param1.IntVal  = 579;
			ChallengeInfo286.RewardID = 601001;
			ChallengeInfo286.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo286);
			ZBChallengeInfo	ChallengeInfo287 = new ZBChallengeInfo();
			ChallengeInfo287.ChallengeID = 40721;
			ChallengeInfo287.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40721");
			ChallengeInfo287.ChallengeType = 102;
			ChallengeInfo287.Param1.FloatVal  = 120;
			ChallengeInfo287.RewardID = 110106;
			ChallengeInfo287.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo287);
			// 40782 uses 9 with 200049, 40783 is type 103 with 446, and 40784 uses 10 with 200052.
			ZBChallengeInfo	ChallengeInfo288 = new ZBChallengeInfo();
			ChallengeInfo288.ChallengeID = 40782;
			ChallengeInfo288.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40782");
			ChallengeInfo288.ChallengeType = 100;
			ChallengeInfo288.Param1.IntVal  = 9;
			ChallengeInfo288.Param4.IntVal  = 200049;
			ChallengeInfo288.RewardID = 601001;
			ChallengeInfo288.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo288);
			ZBChallengeInfo	ChallengeInfo289 = new ZBChallengeInfo();
			ChallengeInfo289.ChallengeID = 40783;
			ChallengeInfo289.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40783");
			ChallengeInfo289.ChallengeType = 103;
			ChallengeInfo289.Param1.IntVal  = 446;
			ChallengeInfo289.RewardID = 601001;
			ChallengeInfo289.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo289);
			ZBChallengeInfo	ChallengeInfo290 = new ZBChallengeInfo();
			ChallengeInfo290.ChallengeID = 40784;
			ChallengeInfo290.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40784");
			ChallengeInfo290.ChallengeType = 100;
			ChallengeInfo290.Param1.IntVal  = 10;
			ChallengeInfo290.Param4.IntVal  = 200052;
			ChallengeInfo290.RewardID = 601001;
			ChallengeInfo290.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo290);
			ZBChallengeInfo	ChallengeInfo291 = new ZBChallengeInfo();
			ChallengeInfo291.ChallengeID = 40781;
			ChallengeInfo291.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40781");
			ChallengeInfo291.ChallengeType = 102;
			ChallengeInfo291.Param1.FloatVal  = 120;
			ChallengeInfo291.RewardID = 110106;
			ChallengeInfo291.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo291);
			// 40732 is type 104 with 609004 at 275. 40733 uses 8 with 220002, and 40734 uses 11
			// with 200049.
			ZBChallengeInfo	ChallengeInfo292 = new ZBChallengeInfo();
			ChallengeInfo292.ChallengeID = 40732;
			ChallengeInfo292.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40732");
			ChallengeInfo292.ChallengeType = 104;
			ChallengeInfo292.Param1.IntVal  = 609004;
			ChallengeInfo292.RewardID = 601001;
			ChallengeInfo292.RewardCount = 275;
					 
			AddChallengeInfo(ChallengeInfo292);
			ZBChallengeInfo	ChallengeInfo293 = new ZBChallengeInfo();
			ChallengeInfo293.ChallengeID = 40733;
			ChallengeInfo293.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40733");
			ChallengeInfo293.ChallengeType = 100;
			ChallengeInfo293.Param1.IntVal  = 8;
			ChallengeInfo293.Param4.IntVal  = 220002;
			ChallengeInfo293.RewardID = 601001;
			ChallengeInfo293.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo293);
			ZBChallengeInfo	ChallengeInfo294 = new ZBChallengeInfo();
			ChallengeInfo294.ChallengeID = 40734;
			ChallengeInfo294.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40734");
			ChallengeInfo294.ChallengeType = 100;
			ChallengeInfo294.Param1.IntVal  = 11;
			ChallengeInfo294.Param4.IntVal  = 200049;
			ChallengeInfo294.RewardID = 601001;
			ChallengeInfo294.RewardCount = 700;
					 
			AddChallengeInfo(ChallengeInfo294);
			ZBChallengeInfo	ChallengeInfo295 = new ZBChallengeInfo();
			ChallengeInfo295.ChallengeID = 40731;
			ChallengeInfo295.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40731");
			ChallengeInfo295.ChallengeType = 102;
			ChallengeInfo295.Param1.FloatVal  = 120;
			ChallengeInfo295.RewardID = 110106;
			ChallengeInfo295.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo295);
			// The ladder is 300, 475, 775. The type 102 record 40741 gives 110107, as do all later
			// type 102 records.
			ZBChallengeInfo	ChallengeInfo296 = new ZBChallengeInfo();
			ChallengeInfo296.ChallengeID = 40742;
			ChallengeInfo296.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40742");
			ChallengeInfo296.ChallengeType = 100;
			ChallengeInfo296.Param1.IntVal  = 175;
			ChallengeInfo296.RewardID = 601001;
			ChallengeInfo296.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo296);
			ZBChallengeInfo	ChallengeInfo297 = new ZBChallengeInfo();
			ChallengeInfo297.ChallengeID = 40743;
			ChallengeInfo297.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40743");
			ChallengeInfo297.ChallengeType = 100;
			ChallengeInfo297.Param1.IntVal  = 7;
			ChallengeInfo297.Param4.IntVal  = 200051;
			ChallengeInfo297.RewardID = 601001;
			ChallengeInfo297.RewardCount = 475;
					 
			AddChallengeInfo(ChallengeInfo297);
			ZBChallengeInfo	ChallengeInfo298 = new ZBChallengeInfo();
			ChallengeInfo298.ChallengeID = 40744;
			ChallengeInfo298.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40744");
			ChallengeInfo298.ChallengeType = 100;
			ChallengeInfo298.Param1.IntVal  = 8;
			ChallengeInfo298.Param4.IntVal  = 200050;
			ChallengeInfo298.RewardID = 601001;
			ChallengeInfo298.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo298);
			ZBChallengeInfo	ChallengeInfo299 = new ZBChallengeInfo();
			ChallengeInfo299.ChallengeID = 40741;
			ChallengeInfo299.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40741");
			ChallengeInfo299.ChallengeType = 102;
			ChallengeInfo299.Param1.FloatVal  = 120;
			ChallengeInfo299.RewardID = 110107;
			ChallengeInfo299.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo299);
			// The ladder is 300, 525, 775, and it holds to the end of the table except for 40983.
			// 40772 is plain with 159.
			ZBChallengeInfo	ChallengeInfo300 = new ZBChallengeInfo();
			ChallengeInfo300.ChallengeID = 40772;
			ChallengeInfo300.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40772");
			ChallengeInfo300.ChallengeType = 100;
			ChallengeInfo300.Param1.IntVal  = 159;
			ChallengeInfo300.RewardID = 601001;
			ChallengeInfo300.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo300);
			ZBChallengeInfo	ChallengeInfo301 = new ZBChallengeInfo();
			ChallengeInfo301.ChallengeID = 40773;
			ChallengeInfo301.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40773");
			ChallengeInfo301.ChallengeType = 100;
			ChallengeInfo301.Param1.IntVal  = 7;
			ChallengeInfo301.Param4.IntVal  = 220002;
			ChallengeInfo301.RewardID = 601001;
			ChallengeInfo301.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo301);
			ZBChallengeInfo	ChallengeInfo302 = new ZBChallengeInfo();
			ChallengeInfo302.ChallengeID = 40774;
			ChallengeInfo302.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40774");
			ChallengeInfo302.ChallengeType = 100;
			ChallengeInfo302.Param1.IntVal  = 8;
			ChallengeInfo302.Param4.IntVal  = 240003;
			ChallengeInfo302.RewardID = 601001;
			ChallengeInfo302.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo302);
			ZBChallengeInfo	ChallengeInfo303 = new ZBChallengeInfo();
			ChallengeInfo303.ChallengeID = 40771;
			ChallengeInfo303.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40771");
			ChallengeInfo303.ChallengeType = 102;
			ChallengeInfo303.Param1.FloatVal  = 120;
			ChallengeInfo303.RewardID = 110107;
			ChallengeInfo303.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo303);
			// 40753 is type 104 with 609003. 40752 is plain with 183, and 40754 uses 8 with
			// 240003.
			ZBChallengeInfo	ChallengeInfo304 = new ZBChallengeInfo();
			ChallengeInfo304.ChallengeID = 40752;
			ChallengeInfo304.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40752");
			ChallengeInfo304.ChallengeType = 100;
			ChallengeInfo304.Param1.IntVal  = 183;
			ChallengeInfo304.RewardID = 601001;
			ChallengeInfo304.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo304);
			ZBChallengeInfo	ChallengeInfo305 = new ZBChallengeInfo();
			ChallengeInfo305.ChallengeID = 40753;
			ChallengeInfo305.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40753");
			ChallengeInfo305.ChallengeType = 104;
			ChallengeInfo305.Param1.IntVal  = 609003;
			ChallengeInfo305.RewardID = 601001;
			ChallengeInfo305.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo305);
			ZBChallengeInfo	ChallengeInfo306 = new ZBChallengeInfo();
			ChallengeInfo306.ChallengeID = 40754;
			ChallengeInfo306.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40754");
			ChallengeInfo306.ChallengeType = 100;
			ChallengeInfo306.Param1.IntVal  = 8;
			ChallengeInfo306.Param4.IntVal  = 240003;
			ChallengeInfo306.RewardID = 601001;
			ChallengeInfo306.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo306);
			ZBChallengeInfo	ChallengeInfo307 = new ZBChallengeInfo();
			ChallengeInfo307.ChallengeID = 40751;
			ChallengeInfo307.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40751");
			ChallengeInfo307.ChallengeType = 102;
			ChallengeInfo307.Param1.FloatVal  = 120;
			ChallengeInfo307.RewardID = 110107;
			ChallengeInfo307.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo307);
			// 40762 is plain with 189, 40763 uses 6 with 200051, and 40764 uses 9 with 220002.
			ZBChallengeInfo	ChallengeInfo308 = new ZBChallengeInfo();
			ChallengeInfo308.ChallengeID = 40762;
			ChallengeInfo308.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40762");
			ChallengeInfo308.ChallengeType = 100;
			ChallengeInfo308.Param1.IntVal  = 189;
			ChallengeInfo308.RewardID = 601001;
			ChallengeInfo308.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo308);
			ZBChallengeInfo	ChallengeInfo309 = new ZBChallengeInfo();
			ChallengeInfo309.ChallengeID = 40763;
			ChallengeInfo309.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40763");
			ChallengeInfo309.ChallengeType = 100;
			ChallengeInfo309.Param1.IntVal  = 6;
			ChallengeInfo309.Param4.IntVal  = 200051;
			ChallengeInfo309.RewardID = 601001;
			ChallengeInfo309.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo309);
			ZBChallengeInfo	ChallengeInfo310 = new ZBChallengeInfo();
			ChallengeInfo310.ChallengeID = 40764;
			ChallengeInfo310.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40764");
			ChallengeInfo310.ChallengeType = 100;
			ChallengeInfo310.Param1.IntVal  = 9;
			ChallengeInfo310.Param4.IntVal  = 220002;
			ChallengeInfo310.RewardID = 601001;
			ChallengeInfo310.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo310);
			ZBChallengeInfo	ChallengeInfo311 = new ZBChallengeInfo();
			ChallengeInfo311.ChallengeID = 40761;
			ChallengeInfo311.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40761");
			ChallengeInfo311.ChallengeType = 102;
			ChallengeInfo311.Param1.FloatVal  = 120;
			ChallengeInfo311.RewardID = 110107;
			ChallengeInfo311.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo311);
			// 40792 is plain with 163, 40793 uses 5 with 200053 (its first use), and 40794 uses 8
			// with 200049.
			ZBChallengeInfo	ChallengeInfo312 = new ZBChallengeInfo();
			ChallengeInfo312.ChallengeID = 40792;
			ChallengeInfo312.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40792");
			ChallengeInfo312.ChallengeType = 100;
			ChallengeInfo312.Param1.IntVal  = 163;
			ChallengeInfo312.RewardID = 601001;
			ChallengeInfo312.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo312);
			ZBChallengeInfo	ChallengeInfo313 = new ZBChallengeInfo();
			ChallengeInfo313.ChallengeID = 40793;
			ChallengeInfo313.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40793");
			ChallengeInfo313.ChallengeType = 100;
			ChallengeInfo313.Param1.IntVal  = 5;
			ChallengeInfo313.Param4.IntVal  = 200053;
			ChallengeInfo313.RewardID = 601001;
			ChallengeInfo313.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo313);
			ZBChallengeInfo	ChallengeInfo314 = new ZBChallengeInfo();
			ChallengeInfo314.ChallengeID = 40794;
			ChallengeInfo314.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40794");
			ChallengeInfo314.ChallengeType = 100;
			ChallengeInfo314.Param1.IntVal  = 8;
			ChallengeInfo314.Param4.IntVal  = 200049;
			ChallengeInfo314.RewardID = 601001;
			ChallengeInfo314.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo314);
			ZBChallengeInfo	ChallengeInfo315 = new ZBChallengeInfo();
			ChallengeInfo315.ChallengeID = 40791;
			ChallengeInfo315.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40791");
			ChallengeInfo315.ChallengeType = 102;
			ChallengeInfo315.Param1.FloatVal  = 120;
			ChallengeInfo315.RewardID = 110107;
			ChallengeInfo315.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo315);
			// 40802 is plain with 171, 40803 uses 5 with 200049, and 40804 uses 8 with 240003.
			ZBChallengeInfo	ChallengeInfo316 = new ZBChallengeInfo();
			ChallengeInfo316.ChallengeID = 40802;
			ChallengeInfo316.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40802");
			ChallengeInfo316.ChallengeType = 100;
			ChallengeInfo316.Param1.IntVal  = 171;
			ChallengeInfo316.RewardID = 601001;
			ChallengeInfo316.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo316);
			ZBChallengeInfo	ChallengeInfo317 = new ZBChallengeInfo();
			ChallengeInfo317.ChallengeID = 40803;
			ChallengeInfo317.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40803");
			ChallengeInfo317.ChallengeType = 100;
			ChallengeInfo317.Param1.IntVal  = 5;
			ChallengeInfo317.Param4.IntVal  = 200049;
			ChallengeInfo317.RewardID = 601001;
			ChallengeInfo317.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo317);
			ZBChallengeInfo	ChallengeInfo318 = new ZBChallengeInfo();
			ChallengeInfo318.ChallengeID = 40804;
			ChallengeInfo318.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40804");
			ChallengeInfo318.ChallengeType = 100;
			ChallengeInfo318.Param1.IntVal  = 8;
			ChallengeInfo318.Param4.IntVal  = 240003;
			ChallengeInfo318.RewardID = 601001;
			ChallengeInfo318.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo318);
			ZBChallengeInfo	ChallengeInfo319 = new ZBChallengeInfo();
			ChallengeInfo319.ChallengeID = 40801;
			ChallengeInfo319.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40801");
			ChallengeInfo319.ChallengeType = 102;
			ChallengeInfo319.Param1.FloatVal  = 120;
			ChallengeInfo319.RewardID = 110107;
			ChallengeInfo319.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo319);
			// 40812 is plain with 196, 40813 uses 5 with 200052, and 40814 uses 7 with 230002.
			ZBChallengeInfo	ChallengeInfo320 = new ZBChallengeInfo();
			ChallengeInfo320.ChallengeID = 40812;
			ChallengeInfo320.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40812");
			ChallengeInfo320.ChallengeType = 100;
			ChallengeInfo320.Param1.IntVal  = 196;
			ChallengeInfo320.RewardID = 601001;
			ChallengeInfo320.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo320);
			ZBChallengeInfo	ChallengeInfo321 = new ZBChallengeInfo();
			ChallengeInfo321.ChallengeID = 40813;
			ChallengeInfo321.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40813");
			ChallengeInfo321.ChallengeType = 100;
			ChallengeInfo321.Param1.IntVal  = 5;
			ChallengeInfo321.Param4.IntVal  = 200052;
			ChallengeInfo321.RewardID = 601001;
			ChallengeInfo321.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo321);
			ZBChallengeInfo	ChallengeInfo322 = new ZBChallengeInfo();
			ChallengeInfo322.ChallengeID = 40814;
			ChallengeInfo322.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40814");
			ChallengeInfo322.ChallengeType = 100;
			ChallengeInfo322.Param1.IntVal  = 7;
			ChallengeInfo322.Param4.IntVal  = 230002;
			ChallengeInfo322.RewardID = 601001;
			ChallengeInfo322.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo322);
			ZBChallengeInfo	ChallengeInfo323 = new ZBChallengeInfo();
			ChallengeInfo323.ChallengeID = 40811;
			ChallengeInfo323.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40811");
			ChallengeInfo323.ChallengeType = 102;
			ChallengeInfo323.Param1.FloatVal  = 120;
			ChallengeInfo323.RewardID = 110107;
			ChallengeInfo323.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo323);
			// 40822 is plain with 223, 40823 uses 8 with 220002, and 40824 uses 8 with 200049.
			ZBChallengeInfo	ChallengeInfo324 = new ZBChallengeInfo();
			ChallengeInfo324.ChallengeID = 40822;
			ChallengeInfo324.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40822");
			ChallengeInfo324.ChallengeType = 100;
			ChallengeInfo324.Param1.IntVal  = 223;
			ChallengeInfo324.RewardID = 601001;
			ChallengeInfo324.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo324);
			ZBChallengeInfo	ChallengeInfo325 = new ZBChallengeInfo();
			ChallengeInfo325.ChallengeID = 40823;
			ChallengeInfo325.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40823");
			ChallengeInfo325.ChallengeType = 100;
			ChallengeInfo325.Param1.IntVal  = 8;
			ChallengeInfo325.Param4.IntVal  = 220002;
			ChallengeInfo325.RewardID = 601001;
			ChallengeInfo325.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo325);
			ZBChallengeInfo	ChallengeInfo326 = new ZBChallengeInfo();
			ChallengeInfo326.ChallengeID = 40824;
			ChallengeInfo326.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40824");
			ChallengeInfo326.ChallengeType = 100;
			ChallengeInfo326.Param1.IntVal  = 8;
			ChallengeInfo326.Param4.IntVal  = 200049;
			ChallengeInfo326.RewardID = 601001;
			ChallengeInfo326.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo326);
			ZBChallengeInfo	ChallengeInfo327 = new ZBChallengeInfo();
			ChallengeInfo327.ChallengeID = 40821;
			ChallengeInfo327.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40821");
			ChallengeInfo327.ChallengeType = 102;
			ChallengeInfo327.Param1.FloatVal  = 120;
			ChallengeInfo327.RewardID = 110107;
			ChallengeInfo327.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo327);
			// 40862 is plain with 187, 40863 uses 5 with 200053, and 40864 uses 7 with 240003.
			ZBChallengeInfo	ChallengeInfo328 = new ZBChallengeInfo();
			ChallengeInfo328.ChallengeID = 40862;
			ChallengeInfo328.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40862");
			ChallengeInfo328.ChallengeType = 100;
			ChallengeInfo328.Param1.IntVal  = 187;
			ChallengeInfo328.RewardID = 601001;
			ChallengeInfo328.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo328);
			ZBChallengeInfo	ChallengeInfo329 = new ZBChallengeInfo();
			ChallengeInfo329.ChallengeID = 40863;
			ChallengeInfo329.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40863");
			ChallengeInfo329.ChallengeType = 100;
			ChallengeInfo329.Param1.IntVal  = 5;
			ChallengeInfo329.Param4.IntVal  = 200053;
			ChallengeInfo329.RewardID = 601001;
			ChallengeInfo329.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo329);
			ZBChallengeInfo	ChallengeInfo330 = new ZBChallengeInfo();
			ChallengeInfo330.ChallengeID = 40864;
			ChallengeInfo330.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40864");
			ChallengeInfo330.ChallengeType = 100;
			ChallengeInfo330.Param1.IntVal  = 7;
			ChallengeInfo330.Param4.IntVal  = 240003;
			ChallengeInfo330.RewardID = 601001;
			ChallengeInfo330.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo330);
			ZBChallengeInfo	ChallengeInfo331 = new ZBChallengeInfo();
			ChallengeInfo331.ChallengeID = 40861;
			ChallengeInfo331.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40861");
			ChallengeInfo331.ChallengeType = 102;
			ChallengeInfo331.Param1.FloatVal  = 120;
			ChallengeInfo331.RewardID = 110107;
			ChallengeInfo331.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo331);
			// 40853 is type 104 with 609002. 40852 is plain with 212, and 40854 uses 6 with
			// 200050.
			ZBChallengeInfo	ChallengeInfo332 = new ZBChallengeInfo();
			ChallengeInfo332.ChallengeID = 40852;
			ChallengeInfo332.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40852");
			ChallengeInfo332.ChallengeType = 100;
			ChallengeInfo332.Param1.IntVal  = 212;
			ChallengeInfo332.RewardID = 601001;
			ChallengeInfo332.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo332);
			ZBChallengeInfo	ChallengeInfo333 = new ZBChallengeInfo();
			ChallengeInfo333.ChallengeID = 40853;
			ChallengeInfo333.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40853");
			ChallengeInfo333.ChallengeType = 104;
			ChallengeInfo333.Param1.IntVal  = 609002;
			ChallengeInfo333.RewardID = 601001;
			ChallengeInfo333.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo333);
			ZBChallengeInfo	ChallengeInfo334 = new ZBChallengeInfo();
			ChallengeInfo334.ChallengeID = 40854;
			ChallengeInfo334.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40854");
			ChallengeInfo334.ChallengeType = 100;
			ChallengeInfo334.Param1.IntVal  = 6;
			ChallengeInfo334.Param4.IntVal  = 200050;
			ChallengeInfo334.RewardID = 601001;
			ChallengeInfo334.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo334);
			ZBChallengeInfo	ChallengeInfo335 = new ZBChallengeInfo();
			ChallengeInfo335.ChallengeID = 40851;
			ChallengeInfo335.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40851");
			ChallengeInfo335.ChallengeType = 102;
			ChallengeInfo335.Param1.FloatVal  = 120;
			ChallengeInfo335.RewardID = 110107;
			ChallengeInfo335.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo335);
			// 40842 is plain with 184, 40843 uses 5 with 230002, and 40844 uses 7 with 200053.
			ZBChallengeInfo	ChallengeInfo336 = new ZBChallengeInfo();
			ChallengeInfo336.ChallengeID = 40842;
			ChallengeInfo336.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40842");
			ChallengeInfo336.ChallengeType = 100;
			ChallengeInfo336.Param1.IntVal  = 184;
			ChallengeInfo336.RewardID = 601001;
			ChallengeInfo336.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo336);
			ZBChallengeInfo	ChallengeInfo337 = new ZBChallengeInfo();
			ChallengeInfo337.ChallengeID = 40843;
			ChallengeInfo337.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40843");
			ChallengeInfo337.ChallengeType = 100;
			ChallengeInfo337.Param1.IntVal  = 5;
			ChallengeInfo337.Param4.IntVal  = 230002;
			ChallengeInfo337.RewardID = 601001;
			ChallengeInfo337.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo337);
			ZBChallengeInfo	ChallengeInfo338 = new ZBChallengeInfo();
			ChallengeInfo338.ChallengeID = 40844;
			ChallengeInfo338.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40844");
			ChallengeInfo338.ChallengeType = 100;
			ChallengeInfo338.Param1.IntVal  = 7;
			ChallengeInfo338.Param4.IntVal  = 200053;
			ChallengeInfo338.RewardID = 601001;
			ChallengeInfo338.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo338);
			ZBChallengeInfo	ChallengeInfo339 = new ZBChallengeInfo();
			ChallengeInfo339.ChallengeID = 40841;
			ChallengeInfo339.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40841");
			ChallengeInfo339.ChallengeType = 102;
			ChallengeInfo339.Param1.FloatVal  = 120;
			ChallengeInfo339.RewardID = 110107;
			ChallengeInfo339.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo339);
			// 40832 is plain with 206, 40833 uses 7 with 220002, and 40834 uses 9 with 240003.
			ZBChallengeInfo	ChallengeInfo340 = new ZBChallengeInfo();
			ChallengeInfo340.ChallengeID = 40832;
			ChallengeInfo340.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40832");
			ChallengeInfo340.ChallengeType = 100;
			ChallengeInfo340.Param1.IntVal  = 206;
			ChallengeInfo340.RewardID = 601001;
			ChallengeInfo340.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo340);
			ZBChallengeInfo	ChallengeInfo341 = new ZBChallengeInfo();
			ChallengeInfo341.ChallengeID = 40833;
			ChallengeInfo341.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40833");
			ChallengeInfo341.ChallengeType = 100;
			ChallengeInfo341.Param1.IntVal  = 7;
			ChallengeInfo341.Param4.IntVal  = 220002;
			ChallengeInfo341.RewardID = 601001;
			ChallengeInfo341.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo341);
			ZBChallengeInfo	ChallengeInfo342 = new ZBChallengeInfo();
			ChallengeInfo342.ChallengeID = 40834;
			ChallengeInfo342.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40834");
			ChallengeInfo342.ChallengeType = 100;
			ChallengeInfo342.Param1.IntVal  = 9;
			ChallengeInfo342.Param4.IntVal  = 240003;
			ChallengeInfo342.RewardID = 601001;
			ChallengeInfo342.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo342);
			ZBChallengeInfo	ChallengeInfo343 = new ZBChallengeInfo();
			ChallengeInfo343.ChallengeID = 40831;
			ChallengeInfo343.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40831");
			ChallengeInfo343.ChallengeType = 102;
			ChallengeInfo343.Param1.FloatVal  = 120;
			ChallengeInfo343.RewardID = 110107;
			ChallengeInfo343.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo343);
			// 40873 is type 104 with 609011. 40872 is plain with 216, and 40874 uses 7 with
			// 200051.
			ZBChallengeInfo	ChallengeInfo344 = new ZBChallengeInfo();
			ChallengeInfo344.ChallengeID = 40872;
			ChallengeInfo344.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40872");
			ChallengeInfo344.ChallengeType = 100;
			ChallengeInfo344.Param1.IntVal  = 216;
			ChallengeInfo344.RewardID = 601001;
			ChallengeInfo344.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo344);
			ZBChallengeInfo	ChallengeInfo345 = new ZBChallengeInfo();
			ChallengeInfo345.ChallengeID = 40873;
			ChallengeInfo345.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40873");
			ChallengeInfo345.ChallengeType = 104;
			ChallengeInfo345.Param1.IntVal  = 609011;
			ChallengeInfo345.RewardID = 601001;
			ChallengeInfo345.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo345);
			ZBChallengeInfo	ChallengeInfo346 = new ZBChallengeInfo();
			ChallengeInfo346.ChallengeID = 40874;
			ChallengeInfo346.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40874");
			ChallengeInfo346.ChallengeType = 100;
			ChallengeInfo346.Param1.IntVal  = 7;
			ChallengeInfo346.Param4.IntVal  = 200051;
			ChallengeInfo346.RewardID = 601001;
			ChallengeInfo346.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo346);
			ZBChallengeInfo	ChallengeInfo347 = new ZBChallengeInfo();
			ChallengeInfo347.ChallengeID = 40871;
			ChallengeInfo347.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40871");
			ChallengeInfo347.ChallengeType = 102;
			ChallengeInfo347.Param1.FloatVal  = 120;
			ChallengeInfo347.RewardID = 110107;
			ChallengeInfo347.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo347);
			// 40882 is plain with 189, 40883 uses 6 with 220002, and 40884 uses 8 with 200050.
			ZBChallengeInfo	ChallengeInfo348 = new ZBChallengeInfo();
			ChallengeInfo348.ChallengeID = 40882;
			ChallengeInfo348.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40882");
			ChallengeInfo348.ChallengeType = 100;
			ChallengeInfo348.Param1.IntVal  = 189;
			ChallengeInfo348.RewardID = 601001;
			ChallengeInfo348.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo348);
			ZBChallengeInfo	ChallengeInfo349 = new ZBChallengeInfo();
			ChallengeInfo349.ChallengeID = 40883;
			ChallengeInfo349.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40883");
			ChallengeInfo349.ChallengeType = 100;
			ChallengeInfo349.Param1.IntVal  = 6;
			ChallengeInfo349.Param4.IntVal  = 220002;
			ChallengeInfo349.RewardID = 601001;
			ChallengeInfo349.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo349);
			ZBChallengeInfo	ChallengeInfo350 = new ZBChallengeInfo();
			ChallengeInfo350.ChallengeID = 40884;
			ChallengeInfo350.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40884");
			ChallengeInfo350.ChallengeType = 100;
			ChallengeInfo350.Param1.IntVal  = 8;
			ChallengeInfo350.Param4.IntVal  = 200050;
			ChallengeInfo350.RewardID = 601001;
			ChallengeInfo350.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo350);
			ZBChallengeInfo	ChallengeInfo351 = new ZBChallengeInfo();
			ChallengeInfo351.ChallengeID = 40881;
			ChallengeInfo351.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40881");
			ChallengeInfo351.ChallengeType = 102;
			ChallengeInfo351.Param1.FloatVal  = 120;
			ChallengeInfo351.RewardID = 110107;
			ChallengeInfo351.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo351);
			// 40902 is plain with 229, 40903 uses 5 with 200051, and 40904 uses 8 with 200050.
			ZBChallengeInfo	ChallengeInfo352 = new ZBChallengeInfo();
			ChallengeInfo352.ChallengeID = 40902;
			ChallengeInfo352.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40902");
			ChallengeInfo352.ChallengeType = 100;
			ChallengeInfo352.Param1.IntVal  = 229;
			ChallengeInfo352.RewardID = 601001;
			ChallengeInfo352.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo352);
			ZBChallengeInfo	ChallengeInfo353 = new ZBChallengeInfo();
			ChallengeInfo353.ChallengeID = 40903;
			ChallengeInfo353.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40903");
			ChallengeInfo353.ChallengeType = 100;
			ChallengeInfo353.Param1.IntVal  = 5;
			ChallengeInfo353.Param4.IntVal  = 200051;
			ChallengeInfo353.RewardID = 601001;
			ChallengeInfo353.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo353);
			ZBChallengeInfo	ChallengeInfo354 = new ZBChallengeInfo();
			ChallengeInfo354.ChallengeID = 40904;
			ChallengeInfo354.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40904");
			ChallengeInfo354.ChallengeType = 100;
			ChallengeInfo354.Param1.IntVal  = 8;
			ChallengeInfo354.Param4.IntVal  = 200050;
			ChallengeInfo354.RewardID = 601001;
			ChallengeInfo354.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo354);
			ZBChallengeInfo	ChallengeInfo355 = new ZBChallengeInfo();
			ChallengeInfo355.ChallengeID = 40901;
			ChallengeInfo355.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40901");
			ChallengeInfo355.ChallengeType = 102;
			ChallengeInfo355.Param1.FloatVal  = 120;
			ChallengeInfo355.RewardID = 110107;
			ChallengeInfo355.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo355);
			// 40892 is plain with 234, 40893 uses 5 with 230002, and 40894 uses 9 with 220002.
			ZBChallengeInfo	ChallengeInfo356 = new ZBChallengeInfo();
			ChallengeInfo356.ChallengeID = 40892;
			ChallengeInfo356.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40892");
			ChallengeInfo356.ChallengeType = 100;
			ChallengeInfo356.Param1.IntVal  = 234;
			ChallengeInfo356.RewardID = 601001;
			ChallengeInfo356.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo356);
			ZBChallengeInfo	ChallengeInfo357 = new ZBChallengeInfo();
			ChallengeInfo357.ChallengeID = 40893;
			ChallengeInfo357.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40893");
			ChallengeInfo357.ChallengeType = 100;
			ChallengeInfo357.Param1.IntVal  = 5;
			ChallengeInfo357.Param4.IntVal  = 230002;
			ChallengeInfo357.RewardID = 601001;
			ChallengeInfo357.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo357);
			ZBChallengeInfo	ChallengeInfo358 = new ZBChallengeInfo();
			ChallengeInfo358.ChallengeID = 40894;
			ChallengeInfo358.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40894");
			ChallengeInfo358.ChallengeType = 100;
			ChallengeInfo358.Param1.IntVal  = 9;
			ChallengeInfo358.Param4.IntVal  = 220002;
			ChallengeInfo358.RewardID = 601001;
			ChallengeInfo358.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo358);
			ZBChallengeInfo	ChallengeInfo359 = new ZBChallengeInfo();
			ChallengeInfo359.ChallengeID = 40891;
			ChallengeInfo359.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40891");
			ChallengeInfo359.ChallengeType = 102;
			ChallengeInfo359.Param1.FloatVal  = 120;
			ChallengeInfo359.RewardID = 110107;
			ChallengeInfo359.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo359);
			// 40912 is plain with 205, 40913 uses 6 with 200053, and 40914 uses 7 with 200051.
			ZBChallengeInfo	ChallengeInfo360 = new ZBChallengeInfo();
			ChallengeInfo360.ChallengeID = 40912;
			ChallengeInfo360.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40912");
			ChallengeInfo360.ChallengeType = 100;
			ChallengeInfo360.Param1.IntVal  = 205;
			ChallengeInfo360.RewardID = 601001;
			ChallengeInfo360.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo360);
			ZBChallengeInfo	ChallengeInfo361 = new ZBChallengeInfo();
			ChallengeInfo361.ChallengeID = 40913;
			ChallengeInfo361.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40913");
			ChallengeInfo361.ChallengeType = 100;
			ChallengeInfo361.Param1.IntVal  = 6;
			ChallengeInfo361.Param4.IntVal  = 200053;
			ChallengeInfo361.RewardID = 601001;
			ChallengeInfo361.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo361);
			ZBChallengeInfo	ChallengeInfo362 = new ZBChallengeInfo();
			ChallengeInfo362.ChallengeID = 40914;
			ChallengeInfo362.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40914");
			ChallengeInfo362.ChallengeType = 100;
			ChallengeInfo362.Param1.IntVal  = 7;
			ChallengeInfo362.Param4.IntVal  = 200051;
			ChallengeInfo362.RewardID = 601001;
			ChallengeInfo362.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo362);
			ZBChallengeInfo	ChallengeInfo363 = new ZBChallengeInfo();
			ChallengeInfo363.ChallengeID = 40911;
			ChallengeInfo363.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40911");
			ChallengeInfo363.ChallengeType = 102;
			ChallengeInfo363.Param1.FloatVal  = 120;
			ChallengeInfo363.RewardID = 110107;
			ChallengeInfo363.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo363);
			// 40932 is plain with 210, 40933 uses 6 with 200051, and 40934 uses 8 with 200053.
			ZBChallengeInfo	ChallengeInfo364 = new ZBChallengeInfo();
			ChallengeInfo364.ChallengeID = 40932;
			ChallengeInfo364.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40932");
			ChallengeInfo364.ChallengeType = 100;
			ChallengeInfo364.Param1.IntVal  = 210;
			ChallengeInfo364.RewardID = 601001;
			ChallengeInfo364.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo364);
			ZBChallengeInfo	ChallengeInfo365 = new ZBChallengeInfo();
			ChallengeInfo365.ChallengeID = 40933;
			ChallengeInfo365.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40933");
			ChallengeInfo365.ChallengeType = 100;
			ChallengeInfo365.Param1.IntVal  = 6;
			ChallengeInfo365.Param4.IntVal  = 200051;
			ChallengeInfo365.RewardID = 601001;
			ChallengeInfo365.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo365);
			ZBChallengeInfo	ChallengeInfo366 = new ZBChallengeInfo();
			ChallengeInfo366.ChallengeID = 40934;
			ChallengeInfo366.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40934");
			ChallengeInfo366.ChallengeType = 100;
			ChallengeInfo366.Param1.IntVal  = 8;
			ChallengeInfo366.Param4.IntVal  = 200053;
			ChallengeInfo366.RewardID = 601001;
			ChallengeInfo366.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo366);
			ZBChallengeInfo	ChallengeInfo367 = new ZBChallengeInfo();
			ChallengeInfo367.ChallengeID = 40931;
			ChallengeInfo367.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40931");
			ChallengeInfo367.ChallengeType = 102;
			ChallengeInfo367.Param1.FloatVal  = 120;
			ChallengeInfo367.RewardID = 110107;
			ChallengeInfo367.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo367);
			// 40922 is plain with 246, 40923 uses 5 with 240003, and 40924 uses 9 with 230002.
			ZBChallengeInfo	ChallengeInfo368 = new ZBChallengeInfo();
			ChallengeInfo368.ChallengeID = 40922;
			ChallengeInfo368.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40922");
			ChallengeInfo368.ChallengeType = 100;
			ChallengeInfo368.Param1.IntVal  = 246;
			ChallengeInfo368.RewardID = 601001;
			ChallengeInfo368.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo368);
			ZBChallengeInfo	ChallengeInfo369 = new ZBChallengeInfo();
			ChallengeInfo369.ChallengeID = 40923;
			ChallengeInfo369.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40923");
			ChallengeInfo369.ChallengeType = 100;
			ChallengeInfo369.Param1.IntVal  = 5;
			ChallengeInfo369.Param4.IntVal  = 240003;
			ChallengeInfo369.RewardID = 601001;
			ChallengeInfo369.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo369);
			ZBChallengeInfo	ChallengeInfo370 = new ZBChallengeInfo();
			ChallengeInfo370.ChallengeID = 40924;
			ChallengeInfo370.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40924");
			ChallengeInfo370.ChallengeType = 100;
			ChallengeInfo370.Param1.IntVal  = 9;
			ChallengeInfo370.Param4.IntVal  = 230002;
			ChallengeInfo370.RewardID = 601001;
			ChallengeInfo370.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo370);
			ZBChallengeInfo	ChallengeInfo371 = new ZBChallengeInfo();
			ChallengeInfo371.ChallengeID = 40921;
			ChallengeInfo371.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40921");
			ChallengeInfo371.ChallengeType = 102;
			ChallengeInfo371.Param1.FloatVal  = 120;
			ChallengeInfo371.RewardID = 110107;
			ChallengeInfo371.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo371);
			// 40942 is type 104 with 609001 in the first slot, at 300. 40943 uses 7 with 220002,
			// and 40944 uses 8 with 240003.
			ZBChallengeInfo	ChallengeInfo372 = new ZBChallengeInfo();
			ChallengeInfo372.ChallengeID = 40942;
			ChallengeInfo372.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40942");
			ChallengeInfo372.ChallengeType = 104;
			ChallengeInfo372.Param1.IntVal  = 609001;
			ChallengeInfo372.RewardID = 601001;
			ChallengeInfo372.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo372);
			ZBChallengeInfo	ChallengeInfo373 = new ZBChallengeInfo();
			ChallengeInfo373.ChallengeID = 40943;
			ChallengeInfo373.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40943");
			ChallengeInfo373.ChallengeType = 100;
			ChallengeInfo373.Param1.IntVal  = 7;
			ChallengeInfo373.Param4.IntVal  = 220002;
			ChallengeInfo373.RewardID = 601001;
			ChallengeInfo373.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo373);
			ZBChallengeInfo	ChallengeInfo374 = new ZBChallengeInfo();
			ChallengeInfo374.ChallengeID = 40944;
			ChallengeInfo374.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40944");
			ChallengeInfo374.ChallengeType = 100;
			ChallengeInfo374.Param1.IntVal  = 8;
			ChallengeInfo374.Param4.IntVal  = 240003;
			ChallengeInfo374.RewardID = 601001;
			ChallengeInfo374.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo374);
			ZBChallengeInfo	ChallengeInfo375 = new ZBChallengeInfo();
			ChallengeInfo375.ChallengeID = 40941;
			ChallengeInfo375.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40941");
			ChallengeInfo375.ChallengeType = 102;
			ChallengeInfo375.Param1.FloatVal  = 120;
			ChallengeInfo375.RewardID = 110107;
			ChallengeInfo375.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo375);
			// 40953 is type 104 with 609006, the same value as 40073. 40952 is plain with 222, and
			// 40954 uses 8 with 200051.
			ZBChallengeInfo	ChallengeInfo376 = new ZBChallengeInfo();
			ChallengeInfo376.ChallengeID = 40952;
			ChallengeInfo376.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40952");
			ChallengeInfo376.ChallengeType = 100;
			ChallengeInfo376.Param1.IntVal  = 222;
			ChallengeInfo376.RewardID = 601001;
			ChallengeInfo376.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo376);
			ZBChallengeInfo	ChallengeInfo377 = new ZBChallengeInfo();
			ChallengeInfo377.ChallengeID = 40953;
			ChallengeInfo377.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40953");
			ChallengeInfo377.ChallengeType = 104;
			ChallengeInfo377.Param1.IntVal  = 609006;
			ChallengeInfo377.RewardID = 601001;
			ChallengeInfo377.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo377);
			ZBChallengeInfo	ChallengeInfo378 = new ZBChallengeInfo();
			ChallengeInfo378.ChallengeID = 40954;
			ChallengeInfo378.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40954");
			ChallengeInfo378.ChallengeType = 100;
			ChallengeInfo378.Param1.IntVal  = 8;
			ChallengeInfo378.Param4.IntVal  = 200051;
			ChallengeInfo378.RewardID = 601001;
			ChallengeInfo378.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo378);
			ZBChallengeInfo	ChallengeInfo379 = new ZBChallengeInfo();
			ChallengeInfo379.ChallengeID = 40951;
			ChallengeInfo379.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40951");
			ChallengeInfo379.ChallengeType = 102;
			ChallengeInfo379.Param1.FloatVal  = 120;
			ChallengeInfo379.RewardID = 110107;
			ChallengeInfo379.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo379);
			// 40962's plain count of 266 is the largest Param1 among type 100 records without a
			// Param4. 40964 uses 9 with 200053.
			ZBChallengeInfo	ChallengeInfo380 = new ZBChallengeInfo();
			ChallengeInfo380.ChallengeID = 40962;
			ChallengeInfo380.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40962");
			ChallengeInfo380.ChallengeType = 100;
			ChallengeInfo380.Param1.IntVal  = 266;
			ChallengeInfo380.RewardID = 601001;
			ChallengeInfo380.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo380);
			ZBChallengeInfo	ChallengeInfo381 = new ZBChallengeInfo();
			ChallengeInfo381.ChallengeID = 40963;
			ChallengeInfo381.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40963");
			ChallengeInfo381.ChallengeType = 100;
			ChallengeInfo381.Param1.IntVal  = 7;
			ChallengeInfo381.Param4.IntVal  = 220002;
			ChallengeInfo381.RewardID = 601001;
			ChallengeInfo381.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo381);
			ZBChallengeInfo	ChallengeInfo382 = new ZBChallengeInfo();
			ChallengeInfo382.ChallengeID = 40964;
			ChallengeInfo382.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40964");
			ChallengeInfo382.ChallengeType = 100;
			ChallengeInfo382.Param1.IntVal  = 9;
			ChallengeInfo382.Param4.IntVal  = 200053;
			ChallengeInfo382.RewardID = 601001;
			ChallengeInfo382.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo382);
			ZBChallengeInfo	ChallengeInfo383 = new ZBChallengeInfo();
			ChallengeInfo383.ChallengeID = 40961;
			ChallengeInfo383.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40961");
			ChallengeInfo383.ChallengeType = 102;
			ChallengeInfo383.Param1.FloatVal  = 120;
			ChallengeInfo383.RewardID = 110107;
			ChallengeInfo383.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo383);
			// 40972 is plain with 235, 40973 uses 5 with 240003, and 40974 uses 9 with 220002.
			ZBChallengeInfo	ChallengeInfo384 = new ZBChallengeInfo();
			ChallengeInfo384.ChallengeID = 40972;
			ChallengeInfo384.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40972");
			ChallengeInfo384.ChallengeType = 100;
			ChallengeInfo384.Param1.IntVal  = 235;
			ChallengeInfo384.RewardID = 601001;
			ChallengeInfo384.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo384);
			ZBChallengeInfo	ChallengeInfo385 = new ZBChallengeInfo();
			ChallengeInfo385.ChallengeID = 40973;
			ChallengeInfo385.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40973");
			ChallengeInfo385.ChallengeType = 100;
			ChallengeInfo385.Param1.IntVal  = 5;
			ChallengeInfo385.Param4.IntVal  = 240003;
			ChallengeInfo385.RewardID = 601001;
			ChallengeInfo385.RewardCount = 525;
					 
			AddChallengeInfo(ChallengeInfo385);
			ZBChallengeInfo	ChallengeInfo386 = new ZBChallengeInfo();
			ChallengeInfo386.ChallengeID = 40974;
			ChallengeInfo386.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40974");
			ChallengeInfo386.ChallengeType = 100;
			ChallengeInfo386.Param1.IntVal  = 9;
			ChallengeInfo386.Param4.IntVal  = 220002;
			ChallengeInfo386.RewardID = 601001;
			ChallengeInfo386.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo386);
			ZBChallengeInfo	ChallengeInfo387 = new ZBChallengeInfo();
			ChallengeInfo387.ChallengeID = 40971;
			ChallengeInfo387.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40971");
			ChallengeInfo387.ChallengeType = 102;
			ChallengeInfo387.Param1.FloatVal  = 120;
			ChallengeInfo387.RewardID = 110107;
			ChallengeInfo387.RewardCount = 1;
					 
			AddChallengeInfo(ChallengeInfo387);
			// This is the final group. 40983 gives 5000 under 601001 for 1 with 260002, the
			// largest RewardCount in the table.
			ZBChallengeInfo	ChallengeInfo388 = new ZBChallengeInfo();
			ChallengeInfo388.ChallengeID = 40982;
			ChallengeInfo388.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40982");
			ChallengeInfo388.ChallengeType = 100;
			ChallengeInfo388.Param1.IntVal  = 256;
			ChallengeInfo388.RewardID = 601001;
			ChallengeInfo388.RewardCount = 300;
					 
			AddChallengeInfo(ChallengeInfo388);
			ZBChallengeInfo	ChallengeInfo389 = new ZBChallengeInfo();
			ChallengeInfo389.ChallengeID = 40983;
			ChallengeInfo389.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40983");
			ChallengeInfo389.ChallengeType = 100;
			ChallengeInfo389.Param1.IntVal  = 1;
			ChallengeInfo389.Param4.IntVal  = 260002;
			ChallengeInfo389.RewardID = 601001;
			ChallengeInfo389.RewardCount = 5000;
					 
			AddChallengeInfo(ChallengeInfo389);
			ZBChallengeInfo	ChallengeInfo390 = new ZBChallengeInfo();
			ChallengeInfo390.ChallengeID = 40984;
			ChallengeInfo390.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40984");
			ChallengeInfo390.ChallengeType = 100;
			ChallengeInfo390.Param1.IntVal  = 10;
			ChallengeInfo390.Param4.IntVal  = 230004;
			ChallengeInfo390.RewardID = 601001;
			ChallengeInfo390.RewardCount = 775;
					 
			AddChallengeInfo(ChallengeInfo390);
			ZBChallengeInfo	ChallengeInfo391 = new ZBChallengeInfo();
			ChallengeInfo391.ChallengeID = 40981;
			ChallengeInfo391.ChallengeDesc = ZBStringTable.Get("CHALLENGE_40981");
			ChallengeInfo391.ChallengeType = 102;
			ChallengeInfo391.Param1.FloatVal  = 120;
			ChallengeInfo391.RewardID = 110107;
			ChallengeInfo391.RewardCount = 1;
					 
			// This is the last insertion. After it the dictionary holds all 392 records, and Setup
			// returns.
			AddChallengeInfo(ChallengeInfo391);
        }       

    }
