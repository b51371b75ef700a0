// Stands in for UnityEngine.MonoBehaviour: the base of scripts. The engine loop (EngineHost.cs) sends its
// messages by name; this class starts and stops coroutines and runs Invoke/InvokeRepeating timers.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool _Awoken, _EnableCalled, _Started;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

		internal Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (_Destroyed || !gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine, methodName);
			Engine._Coroutines.Add(c);
			c.Step();
			return c;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, false);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine((IEnumerator)m.Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine._Coroutines.ToArray())
				if ((object)c._Owner == this && c._MethodName == methodName) c.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in Engine._Coroutines.ToArray())
				if ((object)c._Owner == this) c.Stop();
		}

		public void Invoke(string methodName, float time) { AddInvoke(methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { AddInvoke(methodName, time, repeatRate); }

		void AddInvoke(string methodName, float time, float rate)
		{
			Engine._Invokes.Add(new Engine.Invocation { Owner = this, Name = methodName, Due = Time.time + time, Rate = rate, Frame = Time.frameCount });
		}

		public void CancelInvoke() { Engine._Invokes.RemoveAll(i => (object)i.Owner == this); }

		public void CancelInvoke(string methodName) { Engine._Invokes.RemoveAll(i => (object)i.Owner == this && i.Name == methodName); }
	}
}
