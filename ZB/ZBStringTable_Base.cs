/*
 * Base string table that maps ids to text. Subclasses fill it with Set from an overridden Setup,
 * and Get reads it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBStringTable_Base
{
    #region 멤버변수

    #region 일반
    const string EMPTY_STR = "";        // 빈 문자열
    #endregion

    #endregion

    #region 멤버함수

    #region public 멤버함수


    #region 생성자 및 해체자
    public ZBStringTable_Base()
    {

    }
    #endregion

    public string Get( string id )
    {
        string str;
        // An unknown id yields an empty string rather than an exception.
        if ( _StrDic.TryGetValue( id, out str ) ) {
            return str;
        }

        return string.Empty;
    }
    #endregion

    #endregion

    protected void Set( string id, string str )
    {
        // Dictionary.Add throws on a duplicate id, so Setup clears the table before refilling.
        _StrDic.Add( id, str );
    }

    public virtual void Setup()
    {
        _StrDic.Clear();
    }




    private Dictionary<string, string> _StrDic = new Dictionary<string, string>();
}
