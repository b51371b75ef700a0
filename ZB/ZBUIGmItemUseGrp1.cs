/*
 * Touch panel for placing a selected item and then dragging it sideways. The first touch spawns
 * the item at the touched x and at a fixed height taken from the panel's position, then hides the
 * arrow and backing guides. Later touches and drags move only its x. The panel listens for
 * ITEM_DIED while enabled and hides itself once the placed item dies, so IsUsing is true only
 * between placement and that death.
 */
using UnityEngine;

// 절단기, 캠프폭탄에 대한 UI
public class ZBUIGmItemUseGrp1 : ZBUIGmItemUseGrp
{
    [SerializeField]
    private GameObject _TouchPanel;

    [SerializeField]
    private GameObject[] _Arrow;

    [SerializeField]
    private GameObject[] _Back;
    
    private ZBCamera _GameCamera;
    private Camera _UICamera;

    private ZBItem _TargetItem;
    /// <summary>
    /// World y at which new items spawn; Start computes it once.
    /// </summary>
    private float _TargetItemPosY;

	private void Awake()
    {
        InitTouchPanelEventHandlers();
	}

	private void Start()
    {
        _GameCamera = ZBSingletonObj<ZBApp>.Instance.CurGame.GameCamera;
        _UICamera = ZBSingletonObj<ZBApp>.Instance.CurGame.HUD.UICamera;

        CalcItemPosY();
	}

    private void OnEnable()
    {
        // Adding the listener here and removing it in OnDisable keeps it attached only while the
        // panel is enabled.
        ZBMessenger<ZBItem>.AddListener(ZBMsgID.ITEM_DIED, ItemDied);
        _TargetItem = null;
    }

    private void OnDisable()
    {
        _TargetItem = null;
        ZBMessenger<ZBItem>.RemoveListener(ZBMsgID.ITEM_DIED, ItemDied);
    }

    private void InitTouchPanelEventHandlers()
    {
        ZBUITouchPanel tp = _TouchPanel.GetComponent<ZBUITouchPanel>();
        tp.OnOneTouchDown = TP_OnOneTouchDown;
        tp.OnOneTouchMove = TP_OnOneTouchMove;
    }

    private void CalcItemPosY()
    {
        // Maps the sprite's world corner 2 through UI-camera viewport coordinates into game-camera
        // world space, so items spawn at the game-world height that lies under that corner of the
        // panel.
        UISprite tpSprite = _TouchPanel.GetComponent<UISprite>();
        Vector3[] corners = tpSprite.worldCorners;
        Vector2 vpLT = _UICamera.WorldToViewportPoint(corners[2]);
        Vector2 wdLT = _GameCamera.UnityCamera.ViewportToWorldPoint(vpLT);

        _TargetItemPosY = wdLT.y;
    }

    public override void Init()
    {
        base.Init();

        Show(false);
    }

    public override bool IsUsing()
    {
        return _TargetItem != null;
    }

    public override void Show(bool bShow)
    {
        // Hiding only deactivates the root; showing also turns the touch panel, backing and arrows
        // back on after a previous placement hid them.
        base.Show(bShow);

        if (bShow)
        {
            ShowTouchPanel(true);
            ShowBack(true);
            ShowArrow(true);
        }
    }

    public void ShowTouchPanel(bool bShow)
    {
        _TouchPanel.SetActive(bShow);
    }

    public void ShowArrow(bool bShow)
    {
        for (int i = 0; i < _Arrow.Length; ++i)
        {
            _Arrow[i].SetActive(bShow);
        }
    }

    public void ShowBack(bool bShow)
    {
        for (int i = 0; i < _Back.Length; ++i)
        {
            _Back[i].SetActive(bShow);
        }
    }

    private Vector2 TouchPosToWorldPos(Vector2 touchPos)
    {
        return _GameCamera.UnityCamera.ScreenToWorldPoint(touchPos);
    }

    private Vector2 GetItemPosFromTouchPos(Vector2 touchPos)
    {
        Vector2 pos = TouchPosToWorldPos(touchPos);
        pos.y = _TargetItemPosY;
        return pos;
    }

    private ZBItem SpawnSelectedItem(Vector2 touchPos)
    {
        var itemType = ZBSingletonObj<ZBApp>.Instance.CurGame.SelectedItem.ItemType;
        // Only a selected item is spawned here. With a zombie selected a touch does nothing.
        if (itemType != ZBGameDef.SIT_ITEM)
            return null;

        return ZBSingletonObj<ZBApp>.Instance.CurGame.SpawnSelectedItem(GetItemPosFromTouchPos(touchPos)) as ZBItem;
    }

    private void MoveTargetItem(Vector2 touchPos)
    {
        if (!ZBWorld.IsValidGameObj(_TargetItem))
            return;

        Vector2 pos = TouchPosToWorldPos(touchPos);
        // Keeps the item's current y so that dragging only slides it sideways; for example, a
        // touch that maps to world x 3.2 moves an item at y -1 to (3.2, -1).
        pos.y = _TargetItem.Position.y;
        _TargetItem.Position = pos;
    }
    
    // ==================================
    // Touch Events
    // ==================================

    private void TP_OnOneTouchDown(Vector2 touchPos)
    {
        // The first touch places the item; once one is held, further touches move it instead of
        // spawning another.
        if (_TargetItem == null)
        {
            _TargetItem = SpawnSelectedItem(touchPos);
            if (_TargetItem == null)
                return;

            ShowArrow(false);
            ShowBack(false);
        }
        else
        {
            MoveTargetItem(touchPos);
        }
    }

    private void TP_OnOneTouchMove(Vector2 touchPos)
    {
        MoveTargetItem(touchPos);
    }

    private void ItemDied(ZBItem item)
    {
        // Deaths of other items are ignored; losing the held item resets the panel, so the next
        // Show starts a fresh placement.
        if (_TargetItem == null || item != _TargetItem)
            return;

        _TargetItem = null;
        Show(false);
    }
}
