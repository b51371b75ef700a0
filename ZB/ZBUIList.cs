/*
 * Holds the ZBUIListItem children of a grid and chains the active ones into a circular doubly
 * linked list. Init collects the items once, deactivated. ResetListItems lets a subclass assign
 * item data through ResetItemsInfo, then relinks and re-lays out the grid. Subclasses override
 * InfoCount to report their data count.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBUIList : MonoBehaviour
{
    [SerializeField]
    private UIGrid  _Grid;

    [SerializeField]
    private float _MAX_Y = 0.3f;
    [SerializeField]
    private float _MIN_Y = -1.1f;

    protected List<ZBUIListItem>    _ItemList = new List<ZBUIListItem>();

    public float    MAX_Y { get { return _MAX_Y; } }
    public float    MIN_Y { get { return _MIN_Y; } }
    public float    ITEM_HEIGHT { get { return _Grid.cellHeight; } }

    public virtual int  InfoCount { get { return 0; } }

    //---------------
    // Inner method
    //---------------

    private void SetupItemList()
    {
        // Clearing first keeps a repeated Init from adding the same children twice.
        _ItemList.Clear();

        BetterList<Transform>   childList = _Grid.GetChildList();

        for(int i = 0; i < childList.size; i++)
        {
            ZBUIListItem item = childList[i].GetComponent<ZBUIListItem>();

            if(item != null)
            {
                item.Init(this);
                item.Activate(false);

                _ItemList.Add(item);
            }
        }
    }

    /// <summary>
    /// Items with Index below 0 are hidden and skipped. The rest are joined in list order, and the
    /// last is wired back to the first. For indices 0, -1, 1 on items A, B, C: A and C point to
    /// each other both ways. A lone active item points to itself.
    /// </summary>
    private void LinkItems()
    {
        ZBUIListItem firstItem = null, prevItem = null;

        for(int i = 0; i < _ItemList.Count; i++)
        {
            ZBUIListItem item = _ItemList[i];

            if(item.Index < 0)
            {
                item.Activate(false);
                continue;
            }

            item.Activate(true);

            item.Prev = prevItem;
            item.Next = null;

            if(prevItem == null)
                firstItem = item;
            else
                prevItem.Next = item;

            prevItem = item;
        }

        if(prevItem != null)
            prevItem.Next = firstItem;

        if(firstItem != null)
            firstItem.Prev = prevItem;
    }

    //-------------------
    // Overrideable method
    //-------------------

    protected virtual void ResetItemsInfo()   {}
    
    //------------------
    // Interface method
    //------------------

    public void Init()
    {
        SetupItemList();
    }

    public void ResetListItems()
    {
        ResetItemsInfo();

        LinkItems();

        // Set after the active flags change so the grid lays out only the items now shown.
        _Grid.repositionNow = true;
    }
}
