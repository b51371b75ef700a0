/*
 * Panel that fires the selected item with a leftward swipe. A release that ends inside the panel
 * at least TM_THRESHOLD to the left of the press spawns the item at the map's right edge, at its
 * vertical centre, and hides the panel.
 */
using UnityEngine;

// 딱총나무에 대한 UI
public class ZBUIGmItemUseGrp2 : ZBUIGmItemUseGrp
{
    private const float TM_THRESHOLD = 50.0f;

    [SerializeField]
    private ZBUITouchPanel _TouchPanel;

    private float _TouchDownPosX;

    private void Awake()
    {
        InitTouchPanelEventHandlers();
    }

    private void InitTouchPanelEventHandlers()
    {
        _TouchPanel.OnOneTouchDown = TP_OnOneTouchDown;
        _TouchPanel.OnOneTouchUp = TP_OnOneTouchUp;
    }

    public override void Init()
    {
        base.Init();
        Show(false);
    }

    private ZBGameObject SpawnSelectedItem()
    {
        Rect mapRect = ZBSingletonObj<ZBApp>.Instance.CurGame.World.Map.MapRect;
        Vector2 pos = new Vector2(mapRect.xMax, mapRect.center.y);
        return ZBSingletonObj<ZBApp>.Instance.CurGame.SpawnSelectedItem(pos);
    }

    // ==================================
    // Touch Events
    // ==================================

    public void TP_OnOneTouchDown(Vector2 touchPos)
    {
        _TouchDownPosX = touchPos.x;
    }

    public void TP_OnOneTouchUp(Vector2 touchPos, bool bInside)
    {
        // Distance is press x minus release x: a press at 400 and release at 340 gives 60, which
        // is enough, while a release at 380 gives 20 and a rightward swipe gives a negative value,
        // and both are ignored.
        if (_TouchDownPosX - touchPos.x < TM_THRESHOLD)
            return;

        if (!bInside)
            return;
        
        if (SpawnSelectedItem() == null)
            return;

        Show(false);
    }
}
