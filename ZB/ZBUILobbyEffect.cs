/*
 * Plays a one-time news sequence over the lobby for the map just played. After a delay it opens
 * the animations, then types the effect's descriptions one character at a time and swaps the
 * support image at even character intervals. When the typing ends the Next button can close the
 * sequence, and once the close animation has finished a tutorial step is reported. The
 * IsLobbyEffect flag on ZBUIManager gates the whole sequence and is cleared once it has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZBUILobbyEffect : MonoBehaviour {
    [SerializeField]
    Animation       _AnimReporter;
    [SerializeField]
    Animation       _AnimText1;
    [SerializeField]
    Animation       _AnimText2;
    [SerializeField]
    Animation       _AnimImg;

    [SerializeField]
    UILabel         _CoreLabel;
    [SerializeField]
    UILabel         _DescLabel;
    [SerializeField]
    UISprite        _LALASprite;
    [SerializeField]
    UISprite        _SupportSprite;

    [SerializeField]
    GameObject      _NewsObj;
    [SerializeField]
    GameObject      _NextBtn;

    ZBLobbyEffectInfo       _LobbyEffect;

    int             _TextCnt;
    int             _CheckCnt;
    bool            _bEffectEnd;

    void Start() {
        _NewsObj.SetActive(false);

        // The sequence runs only when the UI manager's IsLobbyEffect flag is set. Otherwise the
        // news object just stays hidden.
        if( ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect == false ) {
            return;
        }

        ZBMapInfo   MapInfo = ZBMapInfoTable.GetMapInfo( ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.MapID );
        if( MapInfo != null ) {
            int     LobbyEffectID = MapInfo.LobbyEffectID;
            // A LobbyEffectID of 0 means the map has no lobby effect.
            if( LobbyEffectID.Equals( 0 ) == false ) {
                _LobbyEffect    = ZBLobbyEffectInfoTable.GetEffectInfo( LobbyEffectID );
                _bEffectEnd     = false;

                _NextBtn.SetActive( true );

                StartCoroutine( StartLobbyEffect() );

            }else _LobbyEffect = null;
        }
    }

    IEnumerator StartLobbyEffect() {
        float   time = 0.0f;
        // The effect waits 5 seconds instead of 3.5 when the raid-open effect is also flagged.
        if( ZBSingletonObj<ZBUIManager>.Instance.IsRaidOpenEffect == true ) {
            time = 5.0f;
        }else {
            time = 3.5f;
        }
        
        yield return new WaitForSeconds( time );
        
        if( _LobbyEffect != null ) {
            _NewsObj.SetActive(true);

            _AnimReporter.Play("Lobby_grp_1_reporter_open");
            _AnimText1.Play("Lobby_grp_2_txt_open");
            _AnimText2.Play("Lobby_grp_3_txt2_open");

            if( _LobbyEffect.IsImg == true ) {
                _SupportSprite.spriteName = _LobbyEffect.SpriteNameArray[0] as string;
                _AnimImg.Play("Lobby_grp_4_txt_open");
            }

            _CoreLabel.text = _LobbyEffect.CoreDesc;

            // _CheckCnt is the number of characters between image swaps: the total description
            // length divided by the sprite count. Two descriptions of 30 characters with 3 sprites
            // give 60 / 3 = 20, so the image changes at characters 20 and 40.
            if( _LobbyEffect.IsImg == true && _LobbyEffect.SpriteNameArray.Count > 1 ) {
                if( _LobbyEffect.DescArray.Count > 1 ) {
                    int TotalCnt = 0;
                    for( int i = 0; i < _LobbyEffect.DescArray.Count; i++ ) {
                        TotalCnt += ( _LobbyEffect.DescArray[i] as string ).Length;
                    }
                    _CheckCnt = TotalCnt / _LobbyEffect.SpriteNameArray.Count;
                }else {
                    _CheckCnt = ( _LobbyEffect.DescArray[0] as string ).Length / _LobbyEffect.SpriteNameArray.Count;
                }
                
            }

            StartCoroutine( DescEffect( _LobbyEffect.DescArray[0] as string, 1) );
        }

        // The flag is cleared even when no effect info was found, so the sequence runs at most
        // once per setting of the flag.
        ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
    }

    void OnDestroy() {
        if( ZBSingletonObj<ZBUIManager>.IsValid() ) {
            ZBSingletonObj<ZBUIManager>.Instance.IsLobbyEffect = false;
            ZBSingletonObj<ZBUIManager>.Instance.IsRaidOpenEffect = false;
        }
        // Cancels any pending LobbyReporterClosed call so it does not fire after this object is
        // destroyed.
        CancelInvoke();
    }

    void Update() {
    }

    IEnumerator DescEffect( string effectStr, int descNum ) {
        if( effectStr != null && effectStr.Length > 1 ) {
            // Shows the first _TextCnt characters. Strings of one character or fewer skip the
            // display and the image check.
            _DescLabel.text = effectStr.Substring( 0, _TextCnt );
            
            if( _CheckCnt.Equals(0) == false ) {
                if (descNum > 1)
                {
                    for (int i = 1; i < _LobbyEffect.SpriteNameArray.Count; i++)
                    {
                        int TotalLength = 0;
                        // For later descriptions, the lengths of the earlier ones are added so the
                        // position counts across all the text. With lengths 30 and 30, _TextCnt 10
                        // in the second gives 40 = 20 × 2, which switches to sprite 2.
                        for (int j = 0; j < descNum-1; j++)
                        {
                            TotalLength += (_LobbyEffect.DescArray[j] as string).Length;
                        }

                        if ((_TextCnt + TotalLength).Equals(_CheckCnt * i))
                        {
                            _AnimImg.Play("Lobby_grp_4_txt_change");
                            _SupportSprite.spriteName = _LobbyEffect.SpriteNameArray[i] as string;
                        }
                    }
                }
                else
                {
                    for (int i = 1; i < _LobbyEffect.SpriteNameArray.Count; i++)
                    {
                        if (_TextCnt.Equals(_CheckCnt * i))
                        {
                            _AnimImg.Play("Lobby_grp_4_txt_change");
                            _SupportSprite.spriteName = _LobbyEffect.SpriteNameArray[i] as string;
                        }
                    }
                }
            }
            
        }

        yield return new WaitForSeconds(0.05f);
        
        // Each step starts a fresh coroutine 0.05 seconds later. It grows the current string by
        // one character, then moves to the next description with _TextCnt reset to 0, and finally
        // marks the effect as ended.
        if( effectStr != null && effectStr.Length.Equals( _TextCnt ) == false ) {
            _TextCnt ++;
            StartCoroutine( DescEffect( effectStr, descNum ) );
        }else {
            if( _LobbyEffect.DescArray.Count > descNum ) {
                _TextCnt = 0;
                StartCoroutine( DescEffect( _LobbyEffect.DescArray[descNum] as string, descNum+1 ) );
            }else {
                _bEffectEnd     = true;
            }
        }
    }

    public void OnEventEndClick() {
        // Ignored until the typing has finished, so the Next button cannot close the news early.
        if( _bEffectEnd == true ) {
            _bEffectEnd     = false;
            _NextBtn.SetActive( false );

            _AnimReporter.Play( "Lobby_grp_1_reporter_close") ;
            _AnimText1.Play( "Lobby_grp_2_txt_close") ;
            _AnimText2.Play( "Lobby_grp_3_txt2_close" ) ;

            if( _LobbyEffect.IsImg == true ) {
                _AnimImg.Play( "Lobby_grp_4_txt_close" ) ;
            }

            _NewsObj.SetActive( false );

            // The tutorial step is reported only after the reporter close animation's length has
            // passed.
            Invoke( "LobbyReporterClosed", _AnimReporter[ "Lobby_grp_1_reporter_close" ].length );
        }
    }

    void LobbyReporterClosed() {
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone( ZBTTID.LOBBY_REPORTER_CLOSED );
    }
}
