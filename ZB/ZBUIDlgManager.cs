/*
 * Tracks registered dialogs by id and keeps a list of open ones in show order, with the last entry
 * on top. Showing a dialog that is already open queues the request, and hiding that dialog replays
 * the first queued request for the same id. Opening any new dialog first closes every open
 * Volatile dialog. Back presses go to the top dialog only.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZBUIDlgManager
{
    class DlgInfo
    {
        public ZBRes.EDlgID DlgID;
        public ZBRes.EDlgType DlgType;
        public object Param1;
        public object Param2;
    }

    // Key: DlgID, Value: UIDlg instance
    private Dictionary<ZBRes.EDlgID, ZBUIDlg> _DlgDic = null;

    // Managing dlg stack
    private List<DlgInfo> _DlgStack = null;
    private List<DlgInfo> _PendingDlgs = null;

    public ZBUIDlgManager()
    {
        _DlgDic = new Dictionary<ZBRes.EDlgID, ZBUIDlg>();
        _DlgStack = new List<DlgInfo>();
        _PendingDlgs = new List<DlgInfo>();
    }

    public void AddDlg(ZBUIDlg dlg)
    {
        // Dictionary.Add throws if a dialog with the same id is already registered.
        _DlgDic.Add(dlg.DlgID, dlg);
    }

    public ZBUIDlg FindDlg(ZBRes.EDlgID dlgID)
    {
        ZBUIDlg dlg;
        if (_DlgDic.TryGetValue(dlgID, out dlg))
            return dlg;

        return null;
    }

    public bool IsInStack(ZBRes.EDlgID dlgID)
    {
        foreach (DlgInfo info in _DlgStack)
        {
            if (info.DlgID == dlgID)
                return true;
        }

        return false;
    }

    private void ShowDlgInner(ZBUIDlg dlg, object param1, object param2)
    {
        if (dlg != null)
            dlg.Activate(param1, param2);
    }

    public void ShowDlg(ZBRes.EDlgID dlgID, object param1, object param2)
    {
        ZBUIDlg dlg = FindDlg(dlgID);
        if (dlg == null)
            return;

        // A second show of an open dialog waits in the pending list with its parameters instead of
        // replacing the first.
        if (IsInStack(dlgID) == true)
        {
            AddToPendingList(dlgID, dlg.DlgType, param1, param2);
            return;
        }

        // For example, with a Volatile dialog open, showing another dialog closes it and removes
        // it from the stack before the new one is pushed.
        HideTypedDlgs(ZBRes.EDlgType.Volatile);

        PushDlg(dlgID, dlg.DlgType, param1, param2);
        ShowDlgInner(dlg, param1, param2);
    }

    private void ShowPendingDlg(ZBRes.EDlgID dlgID)
    {
        for (int i = 0; i < _PendingDlgs.Count; ++i)
        {
            DlgInfo info = _PendingDlgs[i];
            if (info.DlgID == dlgID)
            {
                // Removed before re-showing, so the entry is not left behind once ShowDlg takes
                // it.
                _PendingDlgs.RemoveAt(i);
                ShowDlg(info.DlgID, info.Param1, info.Param2);
                return;
            }
        }
    }

    private void HideDlgInner(ZBUIDlg dlg)
    {
        if (dlg != null)
                dlg.Deactivate();
    }

    public void HideDlg(ZBRes.EDlgID dlgID)
    {
        HideDlg(FindDlg(dlgID));
    }

    public void HideDlg(ZBUIDlg dlg)
    {
        if (dlg != null)
        {
            HideDlgInner(dlg);

            // The pop runs before the pending replay, so the id is no longer in the stack and
            // ShowDlg shows it instead of queueing it again.
            PopDlg(dlg.DlgID);
            ShowPendingDlg(dlg.DlgID);
        }
    }

    public void HideAllDlgs()
    {
        foreach (DlgInfo info in _DlgStack)
            HideDlgInner(FindDlg(info.DlgID));

        _DlgStack.Clear();
        // Queued requests are dropped too, so nothing reopens after a full hide.
        _PendingDlgs.Clear();
    }

    public void HideTypedDlgs(ZBRes.EDlgType dlgType)
    {
        // Walks backward so that RemoveAt doesn't shift unvisited entries; pending requests are
        // left alone.
        for (int i = _DlgStack.Count - 1; i >= 0; --i)
        {
            if (_DlgStack[i].DlgType == dlgType)
            {
                HideDlgInner(FindDlg(_DlgStack[i].DlgID));
                _DlgStack.RemoveAt(i);
            }
        }
    }

    private void PushDlg(ZBRes.EDlgID dlgID, ZBRes.EDlgType dlgType, object param1, object param2)
    {
        DlgInfo item = new DlgInfo();
        item.DlgID = dlgID;
        item.DlgType = dlgType;
        item.Param1 = param1;
        item.Param2 = param2;

        _DlgStack.Add(item);
    }

    private void PopDlg(ZBRes.EDlgID dlgID)
    {
        // Removes only the first entry with the id.
        for (int i = 0; i < _DlgStack.Count; ++i)
        {
            if (_DlgStack[i].DlgID == dlgID)
            {
                _DlgStack.RemoveAt(i);
                return;
            }
        }
    }

    private void AddToPendingList(ZBRes.EDlgID dlgID, ZBRes.EDlgType dlgType, object param1, object param2)
    {
        DlgInfo item = new DlgInfo();
        item.DlgID = dlgID;
        item.DlgType = dlgType;
        item.Param1 = param1;
        item.Param2 = param2;

        _PendingDlgs.Add(item);
    }

    public bool OnABB()
    {
        if (_DlgStack.Count <= 0)
            return false;

        // Back goes to the last index, the dialog opened most recently.
        ZBUIDlg dlg = FindDlg(_DlgStack[_DlgStack.Count - 1].DlgID);
        if (dlg == null)
            return false;

        dlg.OnABB();
        return true;
    }
}
