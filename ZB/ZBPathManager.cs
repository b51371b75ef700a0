/*
 * Singleton queue that spreads path requests across frames. FindPath only records a request. Each
 * Update hands the pending list to the path finder and swaps in the second list, so requests made
 * by callbacks during processing wait for a later pass. Work stops once about 16 ms of searches
 * have run, and leftover requests go back ahead of newer ones.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;

public class ZBPathManager : MonoBehaviour
{
    private static ZBPathManager _Instance = null;
    public static ZBPathManager Instance
    {
        get
        {
            return _Instance;
        }
    }
    public static bool IsValid()
    {
        return _Instance != null;
    }

    ZBPathFinder _PathFinder;
    List<ZBQueuePath>[] _PathQ;
    List<ZBQueuePath> _PendingQ;
    Stopwatch _Sw = new Stopwatch();

    private void Awake()
    {
        _Instance = this;
        CreatePathQ();
    }

    private void Update()
    {
        if (_PendingQ.Count > 0)
        {
            FindPendingPathes();
        }
    }

    private void OnDestroy()
    {
        _Instance = null;
    }

    void CreatePathQ()
    {
        _PathQ = new List<ZBQueuePath>[2];
        for (int i = 0; i < _PathQ.Length; ++i)
        {
            _PathQ[i] = new List<ZBQueuePath>();
        }
        _PendingQ = _PathQ[0];
    }

    /// <summary>
    /// Must be set before any queued request is processed, because the finder is used without a
    /// null check.
    /// </summary>
    public void SetPathFinder(ZBPathFinder pf)
    {
        _PathFinder = pf;
    }

    public void FindPath(Vector2 startPos, Vector2 endPos, bool moveDiagonal, Action<List<Vector2>> listMethod)
    {
        ZBQueuePath queuePath = new ZBQueuePath(startPos, endPos, moveDiagonal, listMethod);
        _PendingQ.Add(queuePath);
    }

    void SwitchPendingQ()
    {
        // Alternates between the two lists and empties the new pending one. That list was the
        // previous worklist, whose leftovers were already copied back, so clearing it keeps them
        // from running twice.
        _PendingQ = (_PendingQ == _PathQ[0]) ? _PathQ[1] : _PathQ[0];
        _PendingQ.Clear();
    }

    void FindPendingPathes()
    {
        List<ZBQueuePath> worklist = _PendingQ;
        SwitchPendingQ();
        long time = 0;
        // The budget is checked only between searches, so one long search can overrun it; since
        // Update calls this only when work is pending, at least one request always runs.
        while (worklist.Count > 0 && time < 16)
        {
            _Sw.Reset();
            _Sw.Start();
            ZBQueuePath p = worklist[0];
            worklist.RemoveAt(0);
            _PathFinder.FindPath(p.StartPos, p.EndPos, p.bMoveDiagonal, p.StoreRef);
            _Sw.Stop();
            time += _Sw.ElapsedMilliseconds;
        }
        if (worklist.Count > 0)
        {
            // Unfinished requests go ahead of those added meanwhile, which keeps requests in their
            // original order.
            _PendingQ.InsertRange(0, worklist);
        }
    }
}
