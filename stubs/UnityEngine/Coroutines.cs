// Stands in for Unity's coroutine types: YieldInstruction, WaitForSeconds, CustomYieldInstruction, AsyncOperation and Coroutine (a running IEnumerator that the engine loop steps).
using System;
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float _Seconds;
		public WaitForSeconds(float seconds) { _Seconds = seconds; }
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool _Done;
		public bool isDone { get { return _Done; } }
		/// <summary>
		/// Jumps from 0 straight to 1 when done, whereas Unity reports values in between while a
		/// load runs.
		/// </summary>
		public float progress { get { return _Done ? 1f : 0f; } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour _Owner;
		internal IEnumerator _Routine;
		internal string _MethodName;
		internal bool _Done;
		object _Wait;
		int _WaitFrame;
		float _WaitUntil;
		Coroutine _Waiter;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			_Owner = owner;
			_Routine = routine;
			_MethodName = methodName;
		}

		// Whether the awaited thing is over; nothing resumes in the frame it yielded.
		internal bool Ready()
		{
			if (Time.frameCount <= _WaitFrame) return false;
			if (_Wait is WaitForSeconds) return Time.time >= _WaitUntil;
			if (_Wait is Coroutine) return ((Coroutine)_Wait)._Done;
			if (_Wait is CustomYieldInstruction) return !((CustomYieldInstruction)_Wait).keepWaiting;
			if (_Wait is AsyncOperation) return ((AsyncOperation)_Wait).isDone;
			return true;
		}

		internal void Step()
		{
			if (_Done) return;
			bool more;
			try { more = _Routine.MoveNext(); }
			catch (Exception e) { Engine.Log(e); more = false; }
			if (_Done) return;
			if (!more) { Finish(); return; }
			object y = _Routine.Current;
			_WaitFrame = Time.frameCount;
			if (y is IEnumerator && !(y is CustomYieldInstruction)) {
				Coroutine inner = _Owner.StartCoroutine((IEnumerator)y);
				if (inner != null && !inner._Done) inner._Waiter = this;
				y = inner;
			}
			else if (y is Coroutine && !((Coroutine)y)._Done) ((Coroutine)y)._Waiter = this;
			else if (y is WaitForSeconds) _WaitUntil = Time.time + ((WaitForSeconds)y)._Seconds;
			_Wait = y;
		}

		void Finish()
		{
			_Done = true;
			Engine._Coroutines.Remove(this);
			Coroutine w = _Waiter;
			if (w != null && !w._Done && w._Wait == this && !w._Owner._Destroyed) w.Step();
		}

		internal void Stop()
		{
			_Done = true;
			Engine._Coroutines.Remove(this);
		}
	}
}
