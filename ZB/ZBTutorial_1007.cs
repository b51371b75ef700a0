/*
 * Defines tutorial 1007 with two sub-steps for choosing a zombie raid map. The first sub-step
 * records three lobby events as bits. It activates when the lobby reporter closes, provided
 * tutorial 1002 is not active and the flag test passes; otherwise it clears every bit. Once active
 * it blocks input and points at target 38, and a touch selects the raid area. The second sub-step
 * follows with target 39, and a touch lifts the input block and opens map selection.
 */
using UnityEngine;

public class ZBTutorial_1007 : ZBTutorial
{
    public const int TID = 1007;
    public override int TutorialID { get { return TID; } }

    /// <summary>
    /// 튜토리얼 클래스 생성 후 서브튜토리얼 없이 튜토리얼을 생성한 경우 
    /// SetupSubTutorials함수 등으로 Sub Tutorial정보를 정의해준다
    /// </summary>
    /// <param name="tindex"></param>
    public override void Init(int tindex)
    {
        base.Init(tindex);
        // base.Init runs first so the parent is initialised before sub-tutorials are registered.
        SetupSubTutorials();
    }

    void SetupSubTutorials()
    {
        // Registration order sets the sequence; 1007002 is keyed to the completion of 1007001.
        AddSubTutorial(1007001);
        AddSubTutorial(1007002);
    }
}

/// <summary>
/// 좀비 습격 맵 선택 설명
/// </summary>
public class ZBTutorial_1007001 : ZBSubTutorial
{
    public const int TID = 1007001;
    public override int TutorialID { get { return TID; } }

    const int ENTER_LOBBY = 1;
    const int RAID_OPEN = 2;
    const int LOBBY_REPORTER_CLOSED = 4;

    ZBBitFlags _Flags = new ZBBitFlags();
    int[] _PriorTutorials = new int[] { 1002 };

    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.ENTER_LOBBY)
        {
            if (IsNotActive())  _Flags.Set(ENTER_LOBBY);
        }
        else if(taskID == ZBTTID.RAID_OPEN)
        {
            if (IsNotActive())
            {
                ZBUIHUDLobby hudLobby = ZBSingletonObj<ZBUIManager>.Instance.LobbyScene.GetComponent<ZBUIHUDLobby>();
                // Only a RAID_OPEN fired by the lobby HUD's TutorialRaid object counts; the same
                // event from any other instigator is ignored.
                if (instigator == hudLobby.TutorialRaid.gameObject) _Flags.Set(RAID_OPEN);
            }            
        }
        else if (taskID == ZBTTID.LOBBY_REPORTER_CLOSED)
        {
            if (IsNotActive())
            {
                _Flags.Set(LOBBY_REPORTER_CLOSED);
                // A failed check clears all bits, ENTER_LOBBY included, so every event has to
                // happen again before the next reporter close can activate the step.
                if (CheckActive()) OnActive();
                else _Flags.Clear();
            }
        }
        else if (taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }

    bool CheckActive()
    {
        // The step waits while tutorial 1002 is still active, so the two tutorials do not overlap.
        if (ZBSingletonObj<ZBTutorialManager>.Instance.IsAnyTutorialActive(_PriorTutorials)) return false;
        if (false == _Flags.IsSet(ENTER_LOBBY | RAID_OPEN | LOBBY_REPORTER_CLOSED) ) return false;
        return true;
    }

    protected override void OnActive()
    {
        base.OnActive();
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.ShowInputBlockPanel();
        pan.ShowCursor(38, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        // The cursor is hidden before the area is selected; OnAreaSelect is given null as its
        // argument.
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.HideCursor();        

        ZBUIHUDLobby hudLobby = ZBSingletonObj<ZBUIManager>.Instance.LobbyScene.GetComponent<ZBUIHUDLobby>();
        hudLobby.TutorialRaid.OnAreaSelect(null);
        base.OnComplete();
    }
}

/// <summary>
/// 좀비 습격 맵 선택 설명
/// </summary>
public class ZBTutorial_1007002 : ZBSubTutorial
{
    public const int TID = 1007002;
    public override int TutorialID { get { return TID; } }
    public override void OnTutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        if (taskID == ZBTTID.TUTORIAL_COMPLETE && (int)param1 == 1007001)
        {
            if (IsNotActive()) OnActive();
        }
        else if(taskID == ZBTTID.TUTORIAL_RECT_TOUCH)
        {
            if (IsActiveButNotCompleted()) OnComplete();
        }
    }
    protected override void OnActive()
    {
        base.OnActive();
        ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel.ShowCursor(39, ZBTT.ECursorType.Up);
    }

    protected override void OnComplete()
    {
        ZBUILobbyTutorial pan = ZBSingletonObj<ZBUIManager>.Instance.TopInfo.TutorialPanel;
        pan.HideCursor();
        // This lowers the input block that 1007001 raised in OnActive.
        pan.HideInputBlockPanel();
        ZBUIHUDLobby hudLobby = ZBSingletonObj<ZBUIManager>.Instance.LobbyScene.GetComponent<ZBUIHUDLobby>();
        hudLobby.TutorialRaid.OnGotoMapSelect(null);
        base.OnComplete();
    }
}
