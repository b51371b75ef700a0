/*
 * Builds and serves a fixed, in-memory lookup of lobby effect records keyed by integer ID. Setup
 * first empties the shared static dictionary through Init, then creates 57 ZBLobbyEffectInfo
 * objects one at a time. It fills each object's text from ZBStringTable using keys made from the
 * ID, gives it a single sprite name and an IsImg flag, and adds it under its EffectID.
 * GetEffectInfo is the read side and only finds entries after Setup has run. Every later Setup
 * call rebuilds the whole table from scratch.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static holder, so there is a single table per app domain, shared by every caller; nothing here
/// is per-instance, and all access goes through the two public methods.
/// </summary>
public static class ZBLobbyEffectInfoTable
{
    /// <summary>
    /// The one piece of shared state, keyed by EffectID. It starts empty, so any lookup made before
    /// Setup returns null. Setup is the only public method that writes to it, and it does so with
    /// Add, which relies on every ID being distinct within a run.
    /// </summary>
    private static Dictionary<int, ZBLobbyEffectInfo> _LobbyEffect = new Dictionary<int, ZBLobbyEffectInfo>();

    /// <summary>
    /// Returns the stored record for EffectID, or null when the ID is absent, including before
    /// Setup runs or after a failed Setup. Example: after Setup, GetEffectInfo(31003) returns the
    /// entry whose CoreDesc came from key "31003_CoreDesc", while GetEffectInfo(31029) returns null
    /// because only 32029 is registered. The result is the same object held in the table, so a
    /// caller that changes its lists changes what later callers see until the next Setup.
    /// </summary>
    public static ZBLobbyEffectInfo GetEffectInfo(int EffectID)
    {
        // The explicit null start keeps the miss case obvious; TryGetValue also writes the default
        // value into info when the key is not found, so a miss still yields null.
        ZBLobbyEffectInfo info = null;
        // The bool result is ignored on purpose in the sense that the null in info already signals
        // a miss to callers. They must therefore check for null before using the result.
        _LobbyEffect.TryGetValue(EffectID, out info);

        return info;
    }

    /// <summary>
    /// Resets the table so Setup can be called more than once. Without this, the first Add of an ID
    /// already present from an earlier run would throw, because Dictionary.Add does not overwrite
    /// existing keys.
    /// </summary>
    private static void Init()
    {
        // Drops every previous entry. Objects already handed out by GetEffectInfo stay alive in
        // their holders but are no longer reachable through the table.
        _LobbyEffect.Clear();
    }

    /// <summary>
    /// Rebuilds the whole table. Each block below follows the same five steps: create, set ID,
    /// fetch CoreDesc, add one description and one sprite name, set IsImg, then register. The value
    /// ZBStringTable.Get returns is stored when Setup runs, so text changes in the string table are
    /// only picked up by calling Setup again. Insertion order has no effect on lookup.
    /// </summary>
    public static void Setup()
    {
        // Must come before any Add; skipping it makes a second Setup call fail on the first
        // duplicate key.
        Init();
        // The first of 57 blocks. To add an effect, copy one whole block and change the number in
        // all six places: the int ID and the string prefixes must match, or the entry will read
        // another ID's text.
        ZBLobbyEffectInfo _LobbyEffect_31003 = new ZBLobbyEffectInfo();
        _LobbyEffect_31003.EffectID = 31003;
        // The text key is the ID's digits followed by "_CoreDesc", here "31003_CoreDesc". The
        // string literal is written separately from the int, so it does not follow EffectID
        // automatically.
        _LobbyEffect_31003.CoreDesc = ZBStringTable.Get("31003" + "_CoreDesc");
        // DescArray.Add only works if the ZBLobbyEffectInfo constructor has already created the
        // list; every entry here adds exactly one description, under the key suffix "_DescArray1".
        _LobbyEffect_31003.DescArray.Add(ZBStringTable.Get("31003" + "_DescArray1"));
        // Every block in Setup adds the same single sprite name, "250003", so entries differ only
        // in ID, text keys and IsImg.
        _LobbyEffect_31003.SpriteNameArray.Add("250003");
        // IsImg is false for every 5-digit and 8-digit ID and true only for the ten IDs 901 to
        // 910, so there are 47 false entries and 10 true ones.
        _LobbyEffect_31003.IsImg = false;
        // Registers the entry under its own EffectID field rather than a separate literal, so the
        // dictionary key always equals the stored ID. A repeated ID within one Setup run would
        // throw here and leave the table holding only the entries added so far.
        _LobbyEffect.Add(_LobbyEffect_31003.EffectID,_LobbyEffect_31003);
        ZBLobbyEffectInfo _LobbyEffect_31001 = new ZBLobbyEffectInfo();
        _LobbyEffect_31001.EffectID = 31001;
        _LobbyEffect_31001.CoreDesc = ZBStringTable.Get("31001" + "_CoreDesc");
        _LobbyEffect_31001.DescArray.Add(ZBStringTable.Get("31001" + "_DescArray1"));
        _LobbyEffect_31001.SpriteNameArray.Add("250003");
        _LobbyEffect_31001.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31001.EffectID,_LobbyEffect_31001);
        ZBLobbyEffectInfo _LobbyEffect_31002 = new ZBLobbyEffectInfo();
        _LobbyEffect_31002.EffectID = 31002;
        _LobbyEffect_31002.CoreDesc = ZBStringTable.Get("31002" + "_CoreDesc");
        _LobbyEffect_31002.DescArray.Add(ZBStringTable.Get("31002" + "_DescArray1"));
        _LobbyEffect_31002.SpriteNameArray.Add("250003");
        _LobbyEffect_31002.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31002.EffectID,_LobbyEffect_31002);
        // First of the 3-digit IDs, 901 through 910, which are spread among the 31xxx and 32xxx
        // blocks instead of grouped together; their position has no effect because lookup is by
        // key.
        ZBLobbyEffectInfo _LobbyEffect_901 = new ZBLobbyEffectInfo();
        _LobbyEffect_901.EffectID = 901;
        _LobbyEffect_901.CoreDesc = ZBStringTable.Get("901" + "_CoreDesc");
        _LobbyEffect_901.DescArray.Add(ZBStringTable.Get("901" + "_DescArray1"));
        _LobbyEffect_901.SpriteNameArray.Add("250003");
        // One of the ten entries with IsImg set to true; otherwise it is built exactly like the
        // entries around it.
        _LobbyEffect_901.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_901.EffectID,_LobbyEffect_901);
        ZBLobbyEffectInfo _LobbyEffect_31005 = new ZBLobbyEffectInfo();
        _LobbyEffect_31005.EffectID = 31005;
        _LobbyEffect_31005.CoreDesc = ZBStringTable.Get("31005" + "_CoreDesc");
        _LobbyEffect_31005.DescArray.Add(ZBStringTable.Get("31005" + "_DescArray1"));
        _LobbyEffect_31005.SpriteNameArray.Add("250003");
        _LobbyEffect_31005.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31005.EffectID,_LobbyEffect_31005);
        ZBLobbyEffectInfo _LobbyEffect_31004 = new ZBLobbyEffectInfo();
        _LobbyEffect_31004.EffectID = 31004;
        _LobbyEffect_31004.CoreDesc = ZBStringTable.Get("31004" + "_CoreDesc");
        _LobbyEffect_31004.DescArray.Add(ZBStringTable.Get("31004" + "_DescArray1"));
        _LobbyEffect_31004.SpriteNameArray.Add("250003");
        _LobbyEffect_31004.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31004.EffectID,_LobbyEffect_31004);
        // Second 3-digit entry; its text keys are "902_CoreDesc" and "902_DescArray1", following
        // the same ID-plus-suffix rule.
        ZBLobbyEffectInfo _LobbyEffect_902 = new ZBLobbyEffectInfo();
        _LobbyEffect_902.EffectID = 902;
        _LobbyEffect_902.CoreDesc = ZBStringTable.Get("902" + "_CoreDesc");
        _LobbyEffect_902.DescArray.Add(ZBStringTable.Get("902" + "_DescArray1"));
        _LobbyEffect_902.SpriteNameArray.Add("250003");
        _LobbyEffect_902.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_902.EffectID,_LobbyEffect_902);
        // 31045 sits far above its neighbours in the 31001 to 31028 run; it is still a distinct
        // key, so Add accepts it.
        ZBLobbyEffectInfo _LobbyEffect_31045 = new ZBLobbyEffectInfo();
        _LobbyEffect_31045.EffectID = 31045;
        _LobbyEffect_31045.CoreDesc = ZBStringTable.Get("31045" + "_CoreDesc");
        _LobbyEffect_31045.DescArray.Add(ZBStringTable.Get("31045" + "_DescArray1"));
        _LobbyEffect_31045.SpriteNameArray.Add("250003");
        _LobbyEffect_31045.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31045.EffectID,_LobbyEffect_31045);
        // The 31xxx IDs are added out of numeric order (for example 31007, 31009, 31010, 31011,
        // then 31006); a Dictionary does not keep entries sorted, so this order does not matter
        // for lookups.
        ZBLobbyEffectInfo _LobbyEffect_31007 = new ZBLobbyEffectInfo();
        _LobbyEffect_31007.EffectID = 31007;
        _LobbyEffect_31007.CoreDesc = ZBStringTable.Get("31007" + "_CoreDesc");
        _LobbyEffect_31007.DescArray.Add(ZBStringTable.Get("31007" + "_DescArray1"));
        _LobbyEffect_31007.SpriteNameArray.Add("250003");
        _LobbyEffect_31007.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31007.EffectID,_LobbyEffect_31007);
        ZBLobbyEffectInfo _LobbyEffect_31009 = new ZBLobbyEffectInfo();
        _LobbyEffect_31009.EffectID = 31009;
        _LobbyEffect_31009.CoreDesc = ZBStringTable.Get("31009" + "_CoreDesc");
        _LobbyEffect_31009.DescArray.Add(ZBStringTable.Get("31009" + "_DescArray1"));
        _LobbyEffect_31009.SpriteNameArray.Add("250003");
        _LobbyEffect_31009.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31009.EffectID,_LobbyEffect_31009);
        ZBLobbyEffectInfo _LobbyEffect_31010 = new ZBLobbyEffectInfo();
        _LobbyEffect_31010.EffectID = 31010;
        _LobbyEffect_31010.CoreDesc = ZBStringTable.Get("31010" + "_CoreDesc");
        _LobbyEffect_31010.DescArray.Add(ZBStringTable.Get("31010" + "_DescArray1"));
        _LobbyEffect_31010.SpriteNameArray.Add("250003");
        _LobbyEffect_31010.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31010.EffectID,_LobbyEffect_31010);
        ZBLobbyEffectInfo _LobbyEffect_31011 = new ZBLobbyEffectInfo();
        _LobbyEffect_31011.EffectID = 31011;
        _LobbyEffect_31011.CoreDesc = ZBStringTable.Get("31011" + "_CoreDesc");
        _LobbyEffect_31011.DescArray.Add(ZBStringTable.Get("31011" + "_DescArray1"));
        _LobbyEffect_31011.SpriteNameArray.Add("250003");
        _LobbyEffect_31011.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31011.EffectID,_LobbyEffect_31011);
        ZBLobbyEffectInfo _LobbyEffect_31006 = new ZBLobbyEffectInfo();
        _LobbyEffect_31006.EffectID = 31006;
        _LobbyEffect_31006.CoreDesc = ZBStringTable.Get("31006" + "_CoreDesc");
        _LobbyEffect_31006.DescArray.Add(ZBStringTable.Get("31006" + "_DescArray1"));
        _LobbyEffect_31006.SpriteNameArray.Add("250003");
        _LobbyEffect_31006.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31006.EffectID,_LobbyEffect_31006);
        ZBLobbyEffectInfo _LobbyEffect_31008 = new ZBLobbyEffectInfo();
        _LobbyEffect_31008.EffectID = 31008;
        _LobbyEffect_31008.CoreDesc = ZBStringTable.Get("31008" + "_CoreDesc");
        _LobbyEffect_31008.DescArray.Add(ZBStringTable.Get("31008" + "_DescArray1"));
        _LobbyEffect_31008.SpriteNameArray.Add("250003");
        _LobbyEffect_31008.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31008.EffectID,_LobbyEffect_31008);
        ZBLobbyEffectInfo _LobbyEffect_31012 = new ZBLobbyEffectInfo();
        _LobbyEffect_31012.EffectID = 31012;
        _LobbyEffect_31012.CoreDesc = ZBStringTable.Get("31012" + "_CoreDesc");
        _LobbyEffect_31012.DescArray.Add(ZBStringTable.Get("31012" + "_DescArray1"));
        _LobbyEffect_31012.SpriteNameArray.Add("250003");
        _LobbyEffect_31012.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31012.EffectID,_LobbyEffect_31012);
        // Third image entry, added between 31012 and 31013 in the sequence; same shape as 901 and
        // 902.
        ZBLobbyEffectInfo _LobbyEffect_903 = new ZBLobbyEffectInfo();
        _LobbyEffect_903.EffectID = 903;
        _LobbyEffect_903.CoreDesc = ZBStringTable.Get("903" + "_CoreDesc");
        _LobbyEffect_903.DescArray.Add(ZBStringTable.Get("903" + "_DescArray1"));
        _LobbyEffect_903.SpriteNameArray.Add("250003");
        _LobbyEffect_903.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_903.EffectID,_LobbyEffect_903);
        ZBLobbyEffectInfo _LobbyEffect_31013 = new ZBLobbyEffectInfo();
        _LobbyEffect_31013.EffectID = 31013;
        _LobbyEffect_31013.CoreDesc = ZBStringTable.Get("31013" + "_CoreDesc");
        _LobbyEffect_31013.DescArray.Add(ZBStringTable.Get("31013" + "_DescArray1"));
        _LobbyEffect_31013.SpriteNameArray.Add("250003");
        _LobbyEffect_31013.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31013.EffectID,_LobbyEffect_31013);
        ZBLobbyEffectInfo _LobbyEffect_31014 = new ZBLobbyEffectInfo();
        _LobbyEffect_31014.EffectID = 31014;
        _LobbyEffect_31014.CoreDesc = ZBStringTable.Get("31014" + "_CoreDesc");
        _LobbyEffect_31014.DescArray.Add(ZBStringTable.Get("31014" + "_DescArray1"));
        _LobbyEffect_31014.SpriteNameArray.Add("250003");
        _LobbyEffect_31014.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31014.EffectID,_LobbyEffect_31014);
        ZBLobbyEffectInfo _LobbyEffect_31015 = new ZBLobbyEffectInfo();
        _LobbyEffect_31015.EffectID = 31015;
        _LobbyEffect_31015.CoreDesc = ZBStringTable.Get("31015" + "_CoreDesc");
        _LobbyEffect_31015.DescArray.Add(ZBStringTable.Get("31015" + "_DescArray1"));
        _LobbyEffect_31015.SpriteNameArray.Add("250003");
        _LobbyEffect_31015.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31015.EffectID,_LobbyEffect_31015);
        // 904 continues the 3-digit, IsImg true group.
        ZBLobbyEffectInfo _LobbyEffect_904 = new ZBLobbyEffectInfo();
        _LobbyEffect_904.EffectID = 904;
        _LobbyEffect_904.CoreDesc = ZBStringTable.Get("904" + "_CoreDesc");
        _LobbyEffect_904.DescArray.Add(ZBStringTable.Get("904" + "_DescArray1"));
        _LobbyEffect_904.SpriteNameArray.Add("250003");
        _LobbyEffect_904.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_904.EffectID,_LobbyEffect_904);
        ZBLobbyEffectInfo _LobbyEffect_31016 = new ZBLobbyEffectInfo();
        _LobbyEffect_31016.EffectID = 31016;
        _LobbyEffect_31016.CoreDesc = ZBStringTable.Get("31016" + "_CoreDesc");
        _LobbyEffect_31016.DescArray.Add(ZBStringTable.Get("31016" + "_DescArray1"));
        _LobbyEffect_31016.SpriteNameArray.Add("250003");
        _LobbyEffect_31016.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31016.EffectID,_LobbyEffect_31016);
        // 31019, 31018 and 31017 are added in descending order here; each is still looked up by
        // its exact ID.
        ZBLobbyEffectInfo _LobbyEffect_31019 = new ZBLobbyEffectInfo();
        _LobbyEffect_31019.EffectID = 31019;
        _LobbyEffect_31019.CoreDesc = ZBStringTable.Get("31019" + "_CoreDesc");
        _LobbyEffect_31019.DescArray.Add(ZBStringTable.Get("31019" + "_DescArray1"));
        _LobbyEffect_31019.SpriteNameArray.Add("250003");
        _LobbyEffect_31019.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31019.EffectID,_LobbyEffect_31019);
        ZBLobbyEffectInfo _LobbyEffect_31018 = new ZBLobbyEffectInfo();
        _LobbyEffect_31018.EffectID = 31018;
        _LobbyEffect_31018.CoreDesc = ZBStringTable.Get("31018" + "_CoreDesc");
        _LobbyEffect_31018.DescArray.Add(ZBStringTable.Get("31018" + "_DescArray1"));
        _LobbyEffect_31018.SpriteNameArray.Add("250003");
        _LobbyEffect_31018.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31018.EffectID,_LobbyEffect_31018);
        ZBLobbyEffectInfo _LobbyEffect_31017 = new ZBLobbyEffectInfo();
        _LobbyEffect_31017.EffectID = 31017;
        _LobbyEffect_31017.CoreDesc = ZBStringTable.Get("31017" + "_CoreDesc");
        _LobbyEffect_31017.DescArray.Add(ZBStringTable.Get("31017" + "_DescArray1"));
        _LobbyEffect_31017.SpriteNameArray.Add("250003");
        _LobbyEffect_31017.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31017.EffectID,_LobbyEffect_31017);
        ZBLobbyEffectInfo _LobbyEffect_31020 = new ZBLobbyEffectInfo();
        _LobbyEffect_31020.EffectID = 31020;
        _LobbyEffect_31020.CoreDesc = ZBStringTable.Get("31020" + "_CoreDesc");
        _LobbyEffect_31020.DescArray.Add(ZBStringTable.Get("31020" + "_DescArray1"));
        _LobbyEffect_31020.SpriteNameArray.Add("250003");
        _LobbyEffect_31020.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31020.EffectID,_LobbyEffect_31020);
        ZBLobbyEffectInfo _LobbyEffect_31021 = new ZBLobbyEffectInfo();
        _LobbyEffect_31021.EffectID = 31021;
        _LobbyEffect_31021.CoreDesc = ZBStringTable.Get("31021" + "_CoreDesc");
        _LobbyEffect_31021.DescArray.Add(ZBStringTable.Get("31021" + "_DescArray1"));
        _LobbyEffect_31021.SpriteNameArray.Add("250003");
        _LobbyEffect_31021.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31021.EffectID,_LobbyEffect_31021);
        // 905 follows the same pattern; its CoreDesc key is "905_CoreDesc".
        ZBLobbyEffectInfo _LobbyEffect_905 = new ZBLobbyEffectInfo();
        _LobbyEffect_905.EffectID = 905;
        _LobbyEffect_905.CoreDesc = ZBStringTable.Get("905" + "_CoreDesc");
        _LobbyEffect_905.DescArray.Add(ZBStringTable.Get("905" + "_DescArray1"));
        _LobbyEffect_905.SpriteNameArray.Add("250003");
        _LobbyEffect_905.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_905.EffectID,_LobbyEffect_905);
        ZBLobbyEffectInfo _LobbyEffect_31022 = new ZBLobbyEffectInfo();
        _LobbyEffect_31022.EffectID = 31022;
        _LobbyEffect_31022.CoreDesc = ZBStringTable.Get("31022" + "_CoreDesc");
        _LobbyEffect_31022.DescArray.Add(ZBStringTable.Get("31022" + "_DescArray1"));
        _LobbyEffect_31022.SpriteNameArray.Add("250003");
        _LobbyEffect_31022.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31022.EffectID,_LobbyEffect_31022);
        ZBLobbyEffectInfo _LobbyEffect_31024 = new ZBLobbyEffectInfo();
        _LobbyEffect_31024.EffectID = 31024;
        _LobbyEffect_31024.CoreDesc = ZBStringTable.Get("31024" + "_CoreDesc");
        _LobbyEffect_31024.DescArray.Add(ZBStringTable.Get("31024" + "_DescArray1"));
        _LobbyEffect_31024.SpriteNameArray.Add("250003");
        _LobbyEffect_31024.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31024.EffectID,_LobbyEffect_31024);
        // 31027, 31026, 31025 and 31023 are again added out of order before 31028; the resulting
        // table is the same whatever the order.
        ZBLobbyEffectInfo _LobbyEffect_31027 = new ZBLobbyEffectInfo();
        _LobbyEffect_31027.EffectID = 31027;
        _LobbyEffect_31027.CoreDesc = ZBStringTable.Get("31027" + "_CoreDesc");
        _LobbyEffect_31027.DescArray.Add(ZBStringTable.Get("31027" + "_DescArray1"));
        _LobbyEffect_31027.SpriteNameArray.Add("250003");
        _LobbyEffect_31027.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31027.EffectID,_LobbyEffect_31027);
        ZBLobbyEffectInfo _LobbyEffect_31026 = new ZBLobbyEffectInfo();
        _LobbyEffect_31026.EffectID = 31026;
        _LobbyEffect_31026.CoreDesc = ZBStringTable.Get("31026" + "_CoreDesc");
        _LobbyEffect_31026.DescArray.Add(ZBStringTable.Get("31026" + "_DescArray1"));
        _LobbyEffect_31026.SpriteNameArray.Add("250003");
        _LobbyEffect_31026.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31026.EffectID,_LobbyEffect_31026);
        ZBLobbyEffectInfo _LobbyEffect_31025 = new ZBLobbyEffectInfo();
        _LobbyEffect_31025.EffectID = 31025;
        _LobbyEffect_31025.CoreDesc = ZBStringTable.Get("31025" + "_CoreDesc");
        _LobbyEffect_31025.DescArray.Add(ZBStringTable.Get("31025" + "_DescArray1"));
        _LobbyEffect_31025.SpriteNameArray.Add("250003");
        _LobbyEffect_31025.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31025.EffectID,_LobbyEffect_31025);
        ZBLobbyEffectInfo _LobbyEffect_31023 = new ZBLobbyEffectInfo();
        _LobbyEffect_31023.EffectID = 31023;
        _LobbyEffect_31023.CoreDesc = ZBStringTable.Get("31023" + "_CoreDesc");
        _LobbyEffect_31023.DescArray.Add(ZBStringTable.Get("31023" + "_DescArray1"));
        _LobbyEffect_31023.SpriteNameArray.Add("250003");
        _LobbyEffect_31023.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31023.EffectID,_LobbyEffect_31023);
        ZBLobbyEffectInfo _LobbyEffect_31028 = new ZBLobbyEffectInfo();
        _LobbyEffect_31028.EffectID = 31028;
        _LobbyEffect_31028.CoreDesc = ZBStringTable.Get("31028" + "_CoreDesc");
        _LobbyEffect_31028.DescArray.Add(ZBStringTable.Get("31028" + "_DescArray1"));
        _LobbyEffect_31028.SpriteNameArray.Add("250003");
        _LobbyEffect_31028.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31028.EffectID,_LobbyEffect_31028);
        // From here on the 5-digit IDs start with 32, beginning at 32029 rather than 32001. A
        // lookup for a 31xxx number in this range, such as 31029, finds nothing and returns null.
        ZBLobbyEffectInfo _LobbyEffect_32029 = new ZBLobbyEffectInfo();
        _LobbyEffect_32029.EffectID = 32029;
        _LobbyEffect_32029.CoreDesc = ZBStringTable.Get("32029" + "_CoreDesc");
        _LobbyEffect_32029.DescArray.Add(ZBStringTable.Get("32029" + "_DescArray1"));
        _LobbyEffect_32029.SpriteNameArray.Add("250003");
        _LobbyEffect_32029.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32029.EffectID,_LobbyEffect_32029);
        ZBLobbyEffectInfo _LobbyEffect_32030 = new ZBLobbyEffectInfo();
        _LobbyEffect_32030.EffectID = 32030;
        _LobbyEffect_32030.CoreDesc = ZBStringTable.Get("32030" + "_CoreDesc");
        _LobbyEffect_32030.DescArray.Add(ZBStringTable.Get("32030" + "_DescArray1"));
        _LobbyEffect_32030.SpriteNameArray.Add("250003");
        _LobbyEffect_32030.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32030.EffectID,_LobbyEffect_32030);
        ZBLobbyEffectInfo _LobbyEffect_32031 = new ZBLobbyEffectInfo();
        _LobbyEffect_32031.EffectID = 32031;
        _LobbyEffect_32031.CoreDesc = ZBStringTable.Get("32031" + "_CoreDesc");
        _LobbyEffect_32031.DescArray.Add(ZBStringTable.Get("32031" + "_DescArray1"));
        _LobbyEffect_32031.SpriteNameArray.Add("250003");
        _LobbyEffect_32031.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32031.EffectID,_LobbyEffect_32031);
        ZBLobbyEffectInfo _LobbyEffect_32033 = new ZBLobbyEffectInfo();
        _LobbyEffect_32033.EffectID = 32033;
        _LobbyEffect_32033.CoreDesc = ZBStringTable.Get("32033" + "_CoreDesc");
        _LobbyEffect_32033.DescArray.Add(ZBStringTable.Get("32033" + "_DescArray1"));
        _LobbyEffect_32033.SpriteNameArray.Add("250003");
        _LobbyEffect_32033.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32033.EffectID,_LobbyEffect_32033);
        // 906, the sixth IsImg true entry, is added between 32033 and 32032.
        ZBLobbyEffectInfo _LobbyEffect_906 = new ZBLobbyEffectInfo();
        _LobbyEffect_906.EffectID = 906;
        _LobbyEffect_906.CoreDesc = ZBStringTable.Get("906" + "_CoreDesc");
        _LobbyEffect_906.DescArray.Add(ZBStringTable.Get("906" + "_DescArray1"));
        _LobbyEffect_906.SpriteNameArray.Add("250003");
        _LobbyEffect_906.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_906.EffectID,_LobbyEffect_906);
        ZBLobbyEffectInfo _LobbyEffect_32032 = new ZBLobbyEffectInfo();
        _LobbyEffect_32032.EffectID = 32032;
        _LobbyEffect_32032.CoreDesc = ZBStringTable.Get("32032" + "_CoreDesc");
        _LobbyEffect_32032.DescArray.Add(ZBStringTable.Get("32032" + "_DescArray1"));
        _LobbyEffect_32032.SpriteNameArray.Add("250003");
        _LobbyEffect_32032.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32032.EffectID,_LobbyEffect_32032);
        ZBLobbyEffectInfo _LobbyEffect_32034 = new ZBLobbyEffectInfo();
        _LobbyEffect_32034.EffectID = 32034;
        _LobbyEffect_32034.CoreDesc = ZBStringTable.Get("32034" + "_CoreDesc");
        _LobbyEffect_32034.DescArray.Add(ZBStringTable.Get("32034" + "_DescArray1"));
        _LobbyEffect_32034.SpriteNameArray.Add("250003");
        _LobbyEffect_32034.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32034.EffectID,_LobbyEffect_32034);
        // 32037 is added before 32035 and 32036; the keys are still all distinct.
        ZBLobbyEffectInfo _LobbyEffect_32037 = new ZBLobbyEffectInfo();
        _LobbyEffect_32037.EffectID = 32037;
        _LobbyEffect_32037.CoreDesc = ZBStringTable.Get("32037" + "_CoreDesc");
        _LobbyEffect_32037.DescArray.Add(ZBStringTable.Get("32037" + "_DescArray1"));
        _LobbyEffect_32037.SpriteNameArray.Add("250003");
        _LobbyEffect_32037.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32037.EffectID,_LobbyEffect_32037);
        ZBLobbyEffectInfo _LobbyEffect_32035 = new ZBLobbyEffectInfo();
        _LobbyEffect_32035.EffectID = 32035;
        _LobbyEffect_32035.CoreDesc = ZBStringTable.Get("32035" + "_CoreDesc");
        _LobbyEffect_32035.DescArray.Add(ZBStringTable.Get("32035" + "_DescArray1"));
        _LobbyEffect_32035.SpriteNameArray.Add("250003");
        _LobbyEffect_32035.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32035.EffectID,_LobbyEffect_32035);
        ZBLobbyEffectInfo _LobbyEffect_32036 = new ZBLobbyEffectInfo();
        _LobbyEffect_32036.EffectID = 32036;
        _LobbyEffect_32036.CoreDesc = ZBStringTable.Get("32036" + "_CoreDesc");
        _LobbyEffect_32036.DescArray.Add(ZBStringTable.Get("32036" + "_DescArray1"));
        _LobbyEffect_32036.SpriteNameArray.Add("250003");
        _LobbyEffect_32036.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32036.EffectID,_LobbyEffect_32036);
        ZBLobbyEffectInfo _LobbyEffect_32038 = new ZBLobbyEffectInfo();
        _LobbyEffect_32038.EffectID = 32038;
        _LobbyEffect_32038.CoreDesc = ZBStringTable.Get("32038" + "_CoreDesc");
        _LobbyEffect_32038.DescArray.Add(ZBStringTable.Get("32038" + "_DescArray1"));
        _LobbyEffect_32038.SpriteNameArray.Add("250003");
        _LobbyEffect_32038.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32038.EffectID,_LobbyEffect_32038);
        ZBLobbyEffectInfo _LobbyEffect_32039 = new ZBLobbyEffectInfo();
        _LobbyEffect_32039.EffectID = 32039;
        _LobbyEffect_32039.CoreDesc = ZBStringTable.Get("32039" + "_CoreDesc");
        _LobbyEffect_32039.DescArray.Add(ZBStringTable.Get("32039" + "_DescArray1"));
        _LobbyEffect_32039.SpriteNameArray.Add("250003");
        _LobbyEffect_32039.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32039.EffectID,_LobbyEffect_32039);
        ZBLobbyEffectInfo _LobbyEffect_32040 = new ZBLobbyEffectInfo();
        _LobbyEffect_32040.EffectID = 32040;
        _LobbyEffect_32040.CoreDesc = ZBStringTable.Get("32040" + "_CoreDesc");
        _LobbyEffect_32040.DescArray.Add(ZBStringTable.Get("32040" + "_DescArray1"));
        _LobbyEffect_32040.SpriteNameArray.Add("250003");
        _LobbyEffect_32040.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32040.EffectID,_LobbyEffect_32040);
        // 907, placed after 32040, keeps IsImg true like the rest of the 3-digit group.
        ZBLobbyEffectInfo _LobbyEffect_907 = new ZBLobbyEffectInfo();
        _LobbyEffect_907.EffectID = 907;
        _LobbyEffect_907.CoreDesc = ZBStringTable.Get("907" + "_CoreDesc");
        _LobbyEffect_907.DescArray.Add(ZBStringTable.Get("907" + "_DescArray1"));
        _LobbyEffect_907.SpriteNameArray.Add("250003");
        _LobbyEffect_907.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_907.EffectID,_LobbyEffect_907);
        ZBLobbyEffectInfo _LobbyEffect_32041 = new ZBLobbyEffectInfo();
        _LobbyEffect_32041.EffectID = 32041;
        _LobbyEffect_32041.CoreDesc = ZBStringTable.Get("32041" + "_CoreDesc");
        _LobbyEffect_32041.DescArray.Add(ZBStringTable.Get("32041" + "_DescArray1"));
        _LobbyEffect_32041.SpriteNameArray.Add("250003");
        _LobbyEffect_32041.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32041.EffectID,_LobbyEffect_32041);
        // 908 follows, again with the shared sprite name and one description.
        ZBLobbyEffectInfo _LobbyEffect_908 = new ZBLobbyEffectInfo();
        _LobbyEffect_908.EffectID = 908;
        _LobbyEffect_908.CoreDesc = ZBStringTable.Get("908" + "_CoreDesc");
        _LobbyEffect_908.DescArray.Add(ZBStringTable.Get("908" + "_DescArray1"));
        _LobbyEffect_908.SpriteNameArray.Add("250003");
        _LobbyEffect_908.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_908.EffectID,_LobbyEffect_908);
        ZBLobbyEffectInfo _LobbyEffect_32042 = new ZBLobbyEffectInfo();
        _LobbyEffect_32042.EffectID = 32042;
        _LobbyEffect_32042.CoreDesc = ZBStringTable.Get("32042" + "_CoreDesc");
        _LobbyEffect_32042.DescArray.Add(ZBStringTable.Get("32042" + "_DescArray1"));
        _LobbyEffect_32042.SpriteNameArray.Add("250003");
        _LobbyEffect_32042.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32042.EffectID,_LobbyEffect_32042);
        ZBLobbyEffectInfo _LobbyEffect_32043 = new ZBLobbyEffectInfo();
        _LobbyEffect_32043.EffectID = 32043;
        _LobbyEffect_32043.CoreDesc = ZBStringTable.Get("32043" + "_CoreDesc");
        _LobbyEffect_32043.DescArray.Add(ZBStringTable.Get("32043" + "_DescArray1"));
        _LobbyEffect_32043.SpriteNameArray.Add("250003");
        _LobbyEffect_32043.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32043.EffectID,_LobbyEffect_32043);
        // 909, with text keys "909_CoreDesc" and "909_DescArray1".
        ZBLobbyEffectInfo _LobbyEffect_909 = new ZBLobbyEffectInfo();
        _LobbyEffect_909.EffectID = 909;
        _LobbyEffect_909.CoreDesc = ZBStringTable.Get("909" + "_CoreDesc");
        _LobbyEffect_909.DescArray.Add(ZBStringTable.Get("909" + "_DescArray1"));
        _LobbyEffect_909.SpriteNameArray.Add("250003");
        _LobbyEffect_909.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_909.EffectID,_LobbyEffect_909);
        ZBLobbyEffectInfo _LobbyEffect_32044 = new ZBLobbyEffectInfo();
        _LobbyEffect_32044.EffectID = 32044;
        _LobbyEffect_32044.CoreDesc = ZBStringTable.Get("32044" + "_CoreDesc");
        _LobbyEffect_32044.DescArray.Add(ZBStringTable.Get("32044" + "_DescArray1"));
        _LobbyEffect_32044.SpriteNameArray.Add("250003");
        _LobbyEffect_32044.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_32044.EffectID,_LobbyEffect_32044);
        // 910 is the last of the ten IsImg true entries.
        ZBLobbyEffectInfo _LobbyEffect_910 = new ZBLobbyEffectInfo();
        _LobbyEffect_910.EffectID = 910;
        _LobbyEffect_910.CoreDesc = ZBStringTable.Get("910" + "_CoreDesc");
        _LobbyEffect_910.DescArray.Add(ZBStringTable.Get("910" + "_DescArray1"));
        _LobbyEffect_910.SpriteNameArray.Add("250003");
        _LobbyEffect_910.IsImg = true;
        _LobbyEffect.Add(_LobbyEffect_910.EffectID,_LobbyEffect_910);
        // The two 8-digit IDs are registered last. They are ordinary int keys and fit easily
        // within the int range; their text keys are built the same way, for example
        // "31099099_CoreDesc".
        ZBLobbyEffectInfo _LobbyEffect_31099099 = new ZBLobbyEffectInfo();
        _LobbyEffect_31099099.EffectID = 31099099;
        _LobbyEffect_31099099.CoreDesc = ZBStringTable.Get("31099099" + "_CoreDesc");
        _LobbyEffect_31099099.DescArray.Add(ZBStringTable.Get("31099099" + "_DescArray1"));
        _LobbyEffect_31099099.SpriteNameArray.Add("250003");
        _LobbyEffect_31099099.IsImg = false;
        _LobbyEffect.Add(_LobbyEffect_31099099.EffectID,_LobbyEffect_31099099);
        // The final entry, 32099099, uses the same layout as every other block, with IsImg false.
        ZBLobbyEffectInfo _LobbyEffect_32099099 = new ZBLobbyEffectInfo();
        _LobbyEffect_32099099.EffectID = 32099099;
        _LobbyEffect_32099099.CoreDesc = ZBStringTable.Get("32099099" + "_CoreDesc");
        _LobbyEffect_32099099.DescArray.Add(ZBStringTable.Get("32099099" + "_DescArray1"));
        _LobbyEffect_32099099.SpriteNameArray.Add("250003");
        _LobbyEffect_32099099.IsImg = false;
        // After this Add the table holds all 57 entries, and GetEffectInfo can resolve any of
        // them.
        _LobbyEffect.Add(_LobbyEffect_32099099.EffectID,_LobbyEffect_32099099);

    }

}
