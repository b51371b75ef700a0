/*
 * Holds the chosen language and the active string table for the whole app. Setup loads the
 * "Localization" text asset into Localization, then calls LanguageSetup. LanguageSetup resolves
 * the language, picks the matching ZBStringTable_Base subclass, sets the server language code and
 * Localization.language, fills the table and saves the choice. Get forwards lookups to that table,
 * so LanguageSetup must have run first.
 */
using UnityEngine;
using System;

public static class ZBStringTable
{
    public static int Language;

    /// <summary>
    /// Values of Language (saved as "SetLanguage"); LanguageSetup maps them to the string tables.
    /// </summary>
    public const int JJSYSTEM_ENGLISH = (int)SystemLanguage.English;
    public const int JJSYSTEM_KOREAN = (int)SystemLanguage.Korean;
    public const int JJSYSTEM_JAPANESE = (int)SystemLanguage.Japanese;
    public const int JJSYSTEM_FRANCE = (int)SystemLanguage.French;
    public const int JJSYSTEM_SPANISH = (int)SystemLanguage.Spanish;
    public const int JJSYSTEM_CHINESE_TRADITIONAL = (int)SystemLanguage.Chinese;
    public const int JJSYSTEM_CHINESE_SIMPLIFIED = 100;

    private static ZBStringTable_Base _StrTable = null;


    public static string Get( string id )
    {
        // Throws a NullReferenceException if LanguageSetup has not yet created a table.
        return _StrTable.Get( id );
    }

    public static void Setup()
    {
        TextAsset textAsset = Resources.Load( "Localization", typeof( TextAsset ) ) as TextAsset;
        Localization.LoadCSV( textAsset );

        LanguageSetup();
    }

    public static void LanguageSetup()
    {
        Language = PlayerPrefs.GetInt( "SetLanguage" );
        // PlayerPrefs.GetInt returns 0 when "SetLanguage" was never saved, so a first run falls
        // back to the device language.
        if ( Language.Equals( 0 ) ) {
            Language = ( int ) Application.systemLanguage;
        }

        if ( _StrTable != null ) {
            _StrTable = null;
        }

        // ServerLang uses its own numbering, not the Language values; for example, Korean gives 2
        // and English gives 1.
        if ( Language.Equals( ( int ) SystemLanguage.English ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 1;
            _StrTable = new ZBStringTable_Eng();
            Localization.language = "English";
        }
        else if ( Language.Equals( ( int ) SystemLanguage.Chinese ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 5;
            _StrTable = new ZBStringTable_Twn();
            Localization.language = "Taiwanese";
        }
        else if ( Language.Equals( ( int ) SystemLanguage.Japanese ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 3;
            _StrTable = new ZBStringTable_Jpn();
            Localization.language = "Japanese";
        }
        else if ( Language.Equals( ( int ) SystemLanguage.Spanish ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 6;
            _StrTable = new ZBStringTable_Esp();
            Localization.language = "Spanish";
        }
        else if ( Language.Equals( ( int ) SystemLanguage.French ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 8;
            _StrTable = new ZBStringTable_Fra();
            Localization.language = "French";
        }
        else if ( Language.Equals( ( int ) SystemLanguage.Korean ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 2;
            _StrTable = new ZBStringTable_Kor();
            Localization.language = "Korean";
        }
        else if ( Language.Equals( JJSYSTEM_CHINESE_SIMPLIFIED ) ) {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 4;
            _StrTable = new ZBStringTable_Chn();
            Localization.language = "Chinese";
        }
        else {
            ZBSingletonObj<ZBApp>.Instance.GameData.ServerLang = 1;
            Language = ( int ) SystemLanguage.English;
            _StrTable = new ZBStringTable_Eng();
            Localization.language = "English";
        }

        // Setup clears and refills the new table; Get returns empty strings until this runs.
        _StrTable.Setup();
        // Saving the resolved value means later runs skip the device-language fallback.
        PlayerPrefs.SetInt( "SetLanguage", Language );
    }
}
