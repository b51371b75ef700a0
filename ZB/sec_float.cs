using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Keeps a second copy shifted by a key. If the two copies disagree, the read returns 0.
/// </summary>
public class sec_float
{
    float _Value;
    float _ChkValue; //내부적으로 CheckValue 를 사용해 유효한 값인가를 체크합니다.

    public sec_float()
    {
        Set(0.0f);
    }

    static float _KeyVal = 31.2f; //복잡하게 설정 해 주셔도 됩니다.
    public float val
    {
        get { return Get(); }
        set { Set(value); }
    }

    private void Set(float value)
    {
        _Value = value;
        _ChkValue = value + _KeyVal;
    }

    private float Get()
    {
        // Re-applies the key to the value and compares against the shifted copy, so no rounding is lost.
        if (!Mathf.Approximately(_ChkValue, (_Value + _KeyVal)))
        {
            return 0.0f;
        }

        return _Value;
    }
}
