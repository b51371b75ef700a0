/*
 * Stores an int as three masked pieces in one slot of a ring of 3 to 5 slots, moving to the next
 * slot on every write, and keeps the value plus a key as a check. Reading ORs the current slot's
 * pieces and returns 0 if that disagrees with the check.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;

public class sec_int
{
    class DATA_STRG
    {
        public DATA_STRG next;
        public uint[] secVal = new uint[3];
    }
    DATA_STRG[] _DataStrg;
    int _CurStrgIndex;         //현재 사용 중인 DataStrg 입니다.

    int _CheckVal;              // 검증용 값입니다.

    static uint[] MaskBits = { 0x61C20013, 0x1031C0EC, 0x8E0C3F00 };
    static int _KeyVal = 0x1A; // 읽지 못하도록설정해 놓으면 좋습니다.

    public sec_int() : this(0)
    {
    }
    public sec_int(int value)
    {
        // DataStrg 를 무조건 여러개를 만들어 줍니다.
        System.Random rand = new System.Random();
        // Next's upper bound is exclusive, so the count is 3, 4 or 5.
        int count = rand.Next(3, 6);
        _DataStrg = new DATA_STRG[count];

        for (int i = 0; i < _DataStrg.Length; ++i)
        {
            _DataStrg[i] = new DATA_STRG();
        }

        for (int i = 0; i < _DataStrg.Length - 1; ++i)
        {
            _DataStrg[i].next = _DataStrg[i + 1];
        }

        _DataStrg[_DataStrg.Length - 1].next = _DataStrg[0];
        _CurStrgIndex = rand.Next(0, _DataStrg.Length);
        Set(value);
    }

    public int val
    {
        get { return Get(); }
        set { Set(value); }
    }

    private void Set(int value)
    {
        // Each write moves one slot on and wraps to 0; with 3 slots and index 2 the next write
        // lands in slot 0.
        if (++_CurStrgIndex >= _DataStrg.Length)
        {
            _CurStrgIndex = 0;
        }
        _DataStrg[_CurStrgIndex].secVal[0] = (uint)value & MaskBits[0];
        _DataStrg[_CurStrgIndex].secVal[1] = (uint)value & MaskBits[1];
        _DataStrg[_CurStrgIndex].secVal[2] = (uint)value & MaskBits[2];

        _CheckVal = value + _KeyVal;
    }

    private int Get()
    {
        uint ret = 0;

        ret |= _DataStrg[_CurStrgIndex].secVal[0];
        ret |= _DataStrg[_CurStrgIndex].secVal[1];
        ret |= _DataStrg[_CurStrgIndex].secVal[2];

        // The check is stored as value plus key, so subtracting the key recovers the last value
        // written.
        if ((int)ret != (_CheckVal - _KeyVal))
        {
            return 0;
        }
        else
        {
            return (int)ret;
        }
    }
}
