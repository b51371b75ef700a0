/*
 * An inventory soul item that can be dragged onto a power slot. SetSoul fills the grade label,
 * ability text and bright sprite, and clears any pending drop. A drag spawns a copy showing only
 * the sprite. On release over a ZBUIDragDropSoulPowItem inside a pow container, when the HUD's
 * IsPowSoul returns false for that slot and soul, the slot is remembered. OnDragDropEnd then asks
 * the HUD to place the soul there. Drag start and drag end both report tutorial tasks.
 */
using UnityEngine;

// 소울 슬롯에 DragDrop 되는 Soul Item
public class ZBUIDragDropSoulItem : ZBUIDragDropItem
{
    [SerializeField] private UISprite _SoulSprite;
    [SerializeField] private UILabel _SoulGrade;
    [SerializeField] private UILabel _SoulAbility;

    private ZBSoulInfo _SoulInfo;

    private ZBUIHUDSoul _Hud;

    /// <summary>
    /// These two hold the drop target between release and end. Only OnDragDropRelease sets them;
    /// SetSoul clears them.
    /// </summary>
    private bool _bSlot;
    private ZBUIDragDropSoulPowItem _PowSlot;

    public ZBUIHUDSoul Hud
    {
        get { return _Hud; }
        set { _Hud = value; }
    }

    public ZBSoulInfo SoulInfo
    {
        get { return _SoulInfo; }
        set { _SoulInfo = value; }
    }

    public UISprite SoulSprite
    {
        get { return _SoulSprite; }
    }

    public void SetSoul( ZBSoulInfo info )
    {
        _bSlot = false;
        _PowSlot = null;

        _SoulInfo = info;

        if (_SoulGrade != null)
        {
            _SoulGrade.color = _SoulInfo.SoulColor;
            _SoulGrade.text = ZBSoulInfo.GetGradeStr(_SoulInfo);
        }

        if (_SoulAbility != null)
        {
            float val = _SoulInfo.SoulValue;
            // Every type except SOUL_INFECTION is shown ten times larger.
            if (!_SoulInfo.SoulType.Equals(ZBID.SOUL_INFECTION))
            {
                val *= 10.0f;
            }
            _SoulAbility.text = ZBStringTable.Get(_SoulInfo.SoulType.ToString()) + " +" + val.ToString();
        }

        _SoulSprite.spriteName = info.SoulSprite + "B";
    }

    protected override void OnDragDropStart()
    {
        // The whole item is cloned, then all of its children are turned off except the sprite, so
        // only the icon follows the pointer.
        _DragObject = Instantiate(gameObject) as GameObject;
       
        NGUITools.SetActiveChildren(_DragObject, false);
        _DragObject.GetComponent<ZBUIDragDropSoulItem>().SoulSprite.gameObject.SetActive(true);

        if (UIDragDropRoot.root != null)
        {
            // Without a drag root the clone stays at the scene root, where Instantiate put it.
            _DragObject.transform.parent = UIDragDropRoot.root;
        }

        // mTrans is this item's transform, so the copy starts at the item's position and scale.
        _DragObject.transform.position = mTrans.position;
        _DragObject.transform.localScale = mTrans.localScale;

        NGUITools.MarkParentAsChanged(_DragObject);

        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone( ZBTTID.SOUL_POW_ITEM_BEGIN_DRAG, gameObject );

    }

    protected override void OnDragDropRelease( GameObject soulslot )
    {
        if ( soulslot != null )
        {
            ZBUIDragDropSoulPowContainer container = soulslot ? NGUITools.FindInParents<ZBUIDragDropSoulPowContainer>(soulslot) : null;
            if ( container != null )
            {
                ZBUIDragDropSoulPowItem item = soulslot.GetComponent<ZBUIDragDropSoulPowItem>();
                if( item != null && !_Hud.IsPowSoul( item, _SoulInfo ) )
                {
                    _bSlot = true;
                    _PowSlot = item;
                }
            }
        }
    }

    protected override void OnDragDropEnd()
    {
        base.OnDragDropEnd();

        if( _bSlot )
        {
            // The HUD does the placing; this item only passes on the remembered slot and its own
            // soul.
            _Hud.SetPowSoul( _PowSlot , _SoulInfo );
            
            _bSlot = false;
        }

        // The end-drag task is reported whether or not a drop happened.
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone( ZBTTID.SOUL_POW_ITEM_END_DRAG, gameObject );
    }
}
