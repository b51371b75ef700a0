/*
 * Tutorial text panel whose Init, called by the owner HUD, loads lines from keys TUTORIAL_001_0
 * upward. Loading stops at the first empty entry or after 100 keys, and the first line is then
 * started. Each Next click finishes a running text animation if there is one, and otherwise shows
 * the next line. After the last line, the panel tells the owner HUD to start the tutorial game.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZBUITutorialPanel : MonoBehaviour
{
    [SerializeField]
    private ZBUITextBoard _TextBoard;

    private ZBUIHUDTutorial _OwnerHUD;

    private int _TextIndex;
    private List<string> _TextList = new List<string>();

    private void Start()
    {
        ZBUITwneer.PlayRecurs(transform, true);
    }

    public void Init(ZBUIHUDTutorial ownerHUD)
    {
        _OwnerHUD = ownerHUD;
        SetupTextList();
        _TextIndex = 0;
        ResetBoardText(_TextIndex);
    }

    private void SetupTextList()
    {
        for(int i = 0; i < 100; ++i)
        {
            string key = string.Format("TUTORIAL_001_{0}", i);
            string value = ZBStringTable.Get(key);
            if(value.Length <= 0)
            {
                break;
            }

            _TextList.Add(value);
        }
    }

    private void ResetBoardText(int textIndex)
    {
        if(textIndex < 0 || _TextList.Count <= textIndex)
        {
            return;
        }

        _TextBoard.StartTextAni(_TextList[textIndex]);
    }


    public void OnTouchPanel()
    {
        _TextBoard.StopTextAni();
    }

    public void OnNextButtonClick()
    {
        if(_TextBoard.IsAniText())
        {
            _TextBoard.StopTextAni();
            return;
        }

        // An empty list also ends here, since Count - 1 is then -1.
        if(_TextIndex >= _TextList.Count - 1)
        {
            OnEndText();
            return;
        }

        ResetBoardText(++_TextIndex);
    }

    private void OnEndText()
    {
        _OwnerHUD.GotoTutorialGame();
    }
}
