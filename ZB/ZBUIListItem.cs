/*
 * A recycled row in a scrolling ZBUIList, linked to its neighbours through Prev and Next. Every
 * frame it checks how far it has moved vertically. When it rises past the owner's MAX_Y, it jumps
 * one ITEM_HEIGHT below its Prev and takes the next data index. When it falls past MIN_Y, it jumps
 * above its Next and takes the previous index. Subclasses override InitInfo and ResetInfo to show
 * the data for Index.
 */
using UnityEngine;

public class ZBUIListItem : MonoBehaviour
{
	//----------------------------------------------------------
	// Const variables
	const float SCROLL_TH = 0.05f;

	//----------------------------------------------------------
	// Instance variables
	private	ZBUIList		_OwnerList;
	private ZBUIListItem	_Prev;
	private ZBUIListItem	_Next;

	private	int				_Index = -1;
	
	/// <summary>
	/// A sentinel far from any real position, so the first Update counts as movement and records
	/// the actual position.
	/// </summary>
	private float			_PrevPosY = -999f;

	//----------------------------------------------------------
	// public variables
	public int Index
	{
		get { return _Index; }
	}

	public ZBUIListItem Prev
	{
		set { _Prev = value; }
	}

	public ZBUIListItem Next
	{
		set { _Next = value; }
	}


	//==========================================================
	//
	//	Start / Update
	//
	//==========================================================

	protected virtual void Awake()
	{
		// None.
	}

	
	protected virtual void Start()
	{
		// None.
	}


	protected virtual void Update()
	{
		float yMoveDelta = this.transform.position.y - _PrevPosY;
		// Moves of 0.05 or less are ignored without updating _PrevPosY, so slow drags add up until
		// they cross the threshold.
		if ( Mathf.Abs(yMoveDelta) > SCROLL_TH )
		{
			// MAX_Y and MIN_Y are compared with the world y position, while the ITEM_HEIGHT offset
			// is applied to the local position.
			if ( 0 < yMoveDelta && this.transform.position.y > _OwnerList.MAX_Y )
			{
				// Try to make to a position on upside.
				if ( null != _Prev && _Prev.Index < _OwnerList.InfoCount-1 )
				{
					Vector3 itemPos = _Prev.transform.localPosition;
					itemPos.y -= _OwnerList.ITEM_HEIGHT;
					this.transform.localPosition = itemPos;
					ResetInfo(_Prev.Index + 1);
				}
			}
			else if ( 0 > yMoveDelta && this.transform.position.y < _OwnerList.MIN_Y &&
					  null != _Next && _Next.Index > 0 )
			{
				// Try to make to a position on downside.
				Vector3 itemPos = _Next.transform.localPosition;
				// Mirror case, taken only while _Next.Index is above 0: the item moves one
				// ITEM_HEIGHT above _Next and takes the preceding index.
				itemPos.y += _OwnerList.ITEM_HEIGHT;
				this.transform.localPosition = itemPos;
				ResetInfo(_Next.Index - 1);
			}

			_PrevPosY = this.transform.position.y;	// Change the previous position.
		}
	}

	
	//==========================================================
	//
	//	Initialize
	//
	//==========================================================

	// Called by ZBUIList
	public virtual void Init(ZBUIList ownerList)
	{
		_OwnerList = ownerList;
		InitInfo();
	}


	protected virtual void InitInfo()
	{
		_Index = -1;
	}


	// Called by ZBUIList
	public virtual void ResetInfo(int index)
	{
		_Index = index;
	}
	
	
	//==========================================================
	//
	//	etc. - public member functions
	//
	//==========================================================
	// Called by ZBUIList
	public void Activate(bool bActive)
	{
		this.gameObject.SetActive(bActive);
	}
}
