/*
 * Keeps the active buffs of type T and changes that list only inside Update, which runs four
 * stages in a fixed order: drop null, deprecated or expired entries, apply queued additions, apply
 * queued decreases, then tick the buffs still active. AddBuff and DecreaseBuff only queue work,
 * and RemoveBuff only sets Deprecated, so none of them touches the active list before the next
 * Update. Buffs are matched by BuffID, and each change calls the buff's own callback before
 * raising BuffStatusChanged.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class ZBBuffManager<T> where T : ZBBuff
{
	protected List<T> _ActiveBuffs = new List<T>();
	protected List<NewBuffElem> _NewBuffs = new List<NewBuffElem>();
	protected List<NewBuffState> _ChangedBuffs = new List<NewBuffState>();

	public Action<T, ZBBuffStatus> BuffStatusChanged = null;

	public ZBBuffManager()
	{

	}

	/// <summary>
	/// Empties every list at once without calling Removed or raising BuffStatusChanged, unlike
	/// RemoveAllBuffs.
	/// </summary>
	public void Clear()
	{
		_NewBuffs.Clear();
		_ChangedBuffs.Clear();
		_ActiveBuffs.Clear();
	}

	public virtual void Update()
	{
		// Removal runs first, so a buff that expires and is re-added in the same frame goes
		// through ActivateBuffInner as new instead of being reactivated.
		RemoveUselessBuffs();

		ProcessNewBuffs();

		ProcessChangedBuffs();

		//更新buff中存活的
        UpdateActiveBuffs();
	}

	protected void RemoveUselessBuffs()
	{
		float currTime = Time.time;

		//删除无用的buff
        for (int i = _ActiveBuffs.Count - 1; i >= 0; --i)
		{
			T buff = _ActiveBuffs[i];
			if(buff == null) 
			{
				_ActiveBuffs.RemoveAt(i);
				continue;
			}

			// A Duration of zero or less never expires by time. Example: StartTime 10 and Duration
			// 5 are removed at the first Update where Time.time reaches 15.
			if(buff.Deprecated || ((buff.Duration > 0.0f) && (currTime - buff.StartTime >= buff.Duration)))
			{
				//删除buff内部方法
				RemoveBuffInner(buff);
				//删除buff
				_ActiveBuffs.RemoveAt(i);
			}
		}
	}

	protected void ProcessNewBuffs()
	{
		//加入新的buff
		if(_NewBuffs.Count > 0)
		{
			for(int i=0; i<_NewBuffs.Count; ++i)
			{
				NewBuffElem elem = _NewBuffs[i];
				// elem.Buff must not be null, because its BuffID is read before any null check.
				T buff = FindBuff(elem.Buff.BuffID);
				if(buff != null)
				{
					ReactivateBuffInner(buff, elem.BuffVal, elem.Duration, elem.Param1, elem.Param2);
				}
				else
				{
					ActivateBuffInner(elem.Buff, elem.BuffVal, elem.Duration, elem.Param1, elem.Param2);
					// The buff is added at once, so a later queued entry with the same BuffID in
					// this loop reactivates it instead of adding a second copy.
					_ActiveBuffs.Add(elem.Buff);
				}
			}
			_NewBuffs.Clear();
		}
	}

	protected void ProcessChangedBuffs()
	{
		if(_ChangedBuffs.Count > 0)
		{
			//处理减益buff
			for(int i=0; i<_ChangedBuffs.Count; ++i)
			{
				//处理buff
				NewBuffState elem = _ChangedBuffs[i];
				T buff = FindBuff(elem.BuffID);
				if(buff != null)
				{
					ChangeBuffState(buff, elem.State, elem.Param);
				}
				
			}
			_ChangedBuffs.Clear();
		}
	}

	//改变buff状态
	protected void ChangeBuffState(T buff, int newState, int param)
	{
		if(buff == null) return;

		// State 1, queued by DecreaseBuff, leads to DecreaseBuffInner; state 2 and any other value
		// leave the buff unchanged.
		switch(newState)
		{
			case 1:
				//减益
				DecreaseBuffInner(buff, param);
				break;
			case 2:
				break;
		}
	}

	//更新buff中存活的
        protected void UpdateActiveBuffs()
	{
		//处理buff
		for(int i=0; i<_ActiveBuffs.Count; ++i)
		{
			T buff = _ActiveBuffs[i];
			// A buff deprecated earlier in this Update still has Active set, so it is ticked once
			// more before the next Update removes it.
			if(buff != null && buff.Active)
			{
				buff.Update();
			}
		}
	}

	protected void RemoveBuffInner(T buff)
	{
		if(buff != null)
		{
			buff.Active = false;
			buff.Removed();
			if(BuffStatusChanged != null) BuffStatusChanged(buff, ZBBuffStatus.Removed);
		}
	}

	protected void ActivateBuffInner(T buff, float buffVal, float duration, float param1, float param2)
	{
		if(buff != null)
		{
			buff.Active = true;
			buff.Deprecated = false;
			buff.StartTime = Time.time;
			buff.BuffVal = buffVal;
			buff.Duration = duration;
			buff.Activated(param1, param2);
			if(BuffStatusChanged != null) BuffStatusChanged( buff, ZBBuffStatus.Activated);
		}
	}

	//重新激活，类似叠加，重新开始计时，持续时间变为较大的值
        protected void ReactivateBuffInner(T buff, float buffVal, float duration, float param1, float param2)
	{
		if(buff != null)
		{
			buff.Active = true;
			buff.BuffVal = buffVal;
			// Example: a buff that starts at 10 with Duration 5 ends at 15. Reactivated at 12 with
			// 5, the new end is 17 > 15, so the timer restarts; with 2, the new end is 14, so the
			// old timing stays. An unlimited buff stays unlimited unless the new duration is also
			// unlimited.
			if((duration <= 0.0f) ||	//duration为0表无限持续时间
				((buff.Duration > 0.0f) && (Time.time + duration > buff.StartTime + buff.Duration)))	
			{
				buff.StartTime = Time.time;	//更新时间
				buff.Duration = duration;		//持续时间
			}
			buff.Reactivated(param1, param2);
			if(BuffStatusChanged != null) BuffStatusChanged(buff, ZBBuffStatus.Reactivated);
		}
	}

	/// <summary>
	/// If Decrease sets Deprecated, the buff is only marked, no Decreased event is raised, and
	/// removal waits for the next Update.
	/// </summary>
	public void DecreaseBuffInner(T buff, int param)
	{
		if(buff != null)
		{
			buff.Decrease(param);
			if(buff.Deprecated)
			{
				RemoveBuff(buff);
			}
			else
			{
				if(BuffStatusChanged != null) BuffStatusChanged(buff, ZBBuffStatus.Decreased);
			}
		}
	}

	/// <summary>
	/// A linear search that returns the first match or null; buffs still queued in _NewBuffs are
	/// not found.
	/// </summary>
	public T FindBuff(int buffID)
	{
		for(int i=0; i<_ActiveBuffs.Count; ++i)
		{
			T buff = _ActiveBuffs[i];
			if(buff != null)
			{
				if(buff.BuffID == buffID)
				{
					return buff;
				}
			}
		}
		return null;
	}

	public void AddBuff(T buff, float buffVal, float duration, float param1, float param2)
	{
		NewBuffElem elem = new NewBuffElem();
		elem.Buff = buff;
		elem.BuffVal = buffVal;
		elem.Duration = duration;
		elem.Param1 = param1;
		elem.Param2 = param2;
		_NewBuffs.Add(elem);
	}

	public void RemoveBuff(T buff)
	{
		if(buff != null)
		{
			// Active, Removed and the Removed event are handled by the next RemoveUselessBuffs.
			buff.Deprecated = true;
		}
	}

	public void RemoveBuff(int buffID)
	{
		RemoveBuff(FindBuff(buffID));
	}

	//remove all buffs, but not clean
	public void RemoveAllBuffs()
	{
		// Pending additions and decreases are discarded before the active buffs are marked.
		_NewBuffs.Clear();
		_ChangedBuffs.Clear();

		for(int i=0; i<_ActiveBuffs.Count; ++i)
		{
			RemoveBuff(_ActiveBuffs[i]);
		}
	}

	public void DecreaseBuff(int buffID, int param)
	{
		NewBuffState elem = new NewBuffState();
		elem.BuffID = buffID;
		elem.State = 1;
		elem.Param = param;
		_ChangedBuffs.Add(elem);
	}

	//use by ProcessNewBuffs
	protected class NewBuffElem
	{
		public T Buff;
		public float BuffVal;
		public float Duration;
		public float Param1;
		public float Param2;
	}
	protected class NewBuffState
	{
		public int BuffID;
		public int State;
		public int Param;
	}
}
