using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's singletons are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts on a fresh engine (no objects, time at zero), with no messenger
/// listeners left from another test and its own PlayerPrefs folder.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Environment.SetEnvironmentVariable("ZB_DATA_DIR", Path.Combine(Path.GetTempPath(), "zb-tests", GetType().Name));
		EngineHost.Reset();
		var dic = (IDictionary)typeof(ZBMessenger).Assembly.GetType("ZBMessengerInternal").GetField("EventDic").GetValue(null);
		dic.Clear();
		PlayerPrefs.DeleteAll();
	}

	public virtual void Dispose()
	{
		EngineHost.Reset();
	}
}
