/*
 * A soul shown in a power slot, which can be dragged out to take the soul back. SetSoul binds the
 * HUD and the soul, and blanks the labels and sprite when the soul is null. A drag spawns a
 * sprite-only copy. Releasing outside any ZBUIDragDropSoulPowContainer, or over nothing, flags
 * removal, and OnDragDropEnd then calls the HUD's RemovePowSoul if the slot holds a soul. A
 * release inside a pow container leaves the slot as it was.
 */
using UnityEngine;

//소울 파워 슬롯에 있는 Soul 을 drag & drop 할때 
//사용한다.
public class ZBUIDragDropSoulPowItem : ZBUIDragDropItem
{
    [SerializeField] private UISprite _SoulSprite;
    [SerializeField] private UILabel _SoulGrade;
    [SerializeField] private UILabel _SoulAbility;

    private ZBSoulInfo _SoulInfo;

    private ZBUIHUDSoul _Hud;

    private bool _bSlot;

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

    public void SetSoul( ZBSoulInfo info, ZBUIHUDSoul hud )
    {
        _bSlot = false;
        _Hud = hud;
        _SoulInfo = info;

		// A null soul means an empty slot, so the labels and sprite are cleared.
		if( _SoulInfo == null )
		{
			if (_SoulGrade != null)
			{
                _SoulGrade.text = string.Empty;
			}
			
			if (_SoulAbility != null)
			{
                _SoulAbility.text = string.Empty;
			}
			
			_SoulSprite.spriteName = string.Empty;
		}
		else
		{
			if (_SoulGrade != null)
			{
				_SoulGrade.color = _SoulInfo.SoulColor;
				_SoulGrade.text = ZBSoulInfo.GetGradeStr(_SoulInfo);
			}
			
			if (_SoulAbility != null)
			{
				float val =_SoulInfo.SoulValue;
				// Every type except SOUL_INFECTION is shown ten times larger, as in the inventory
				// item.
				if (!_SoulInfo.SoulType.Equals(ZBID.SOUL_INFECTION))
				{
					val *= 10.0f;
				}
				_SoulAbility.text = ZBStringTable.Get(_SoulInfo.SoulType.ToString()) + " +" + val.ToString();
			}
			
			_SoulSprite.spriteName = info.SoulSprite + "B";
		}
    }

    protected override void OnDragDropStart()
    {
        // Only the sprite child of the clone stays active, so the drag shows just the icon.
        _DragObject = Instantiate(gameObject) as GameObject;

        NGUITools.SetActiveChildren(_DragObject, false);
        _DragObject.GetComponent<ZBUIDragDropSoulPowItem>().SoulSprite.gameObject.SetActive(true);

        if (UIDragDropRoot.root != null)
        {
            _DragObject.transform.parent = UIDragDropRoot.root;
        }

        _DragObject.transform.position = mTrans.position;
        _DragObject.transform.localScale = mTrans.localScale;

        NGUITools.MarkParentAsChanged(_DragObject);
    }

    protected override void OnDragDropRelease( GameObject soulslot )
    {
        if ( soulslot != null )
        {
            ZBUIDragDropSoulPowContainer container = soulslot ? NGUITools.FindInParents<ZBUIDragDropSoulPowContainer>(soulslot) : null;
            // Dropping onto any pow container, even another slot, does nothing here, and _bSlot
            // stays false.
            if ( container != null )
            {
            }
            else
            {
                _bSlot = true;
            }
        }
        else
        {
            // Releasing over no object also counts as dragging the soul out.
            _bSlot = true;
        }
    }

    protected override void OnDragDropEnd()
    {
        base.OnDragDropEnd();

        // An empty slot can still reach here, but it skips the HUD call. The flag is reset either
        // way.
        if(_bSlot)
        {
            // 소울이 있으면 원래 위치로 돌려 놓는다.
			if (_SoulInfo != null)
			{
	            _Hud.RemovePowSoul( this, _SoulInfo);
			}
			
            _bSlot = false;
        }
    }
}
