using UnityEngine;

/// <summary>
/// Speech balloons of the humans in a game: the lines of the current map from ZBNpcConvTable
/// (group 0 idle chatter, group 1 panic cries), and a cap on how many balloons show at once.
/// Balloons come from the scene's "DummyBalloon" (type 0) and "DummyBalloon2" (type 1) pools.
/// </summary>
public class ZBBalloonManager : ZBSingleton<ZBBalloonManager>
{
	public const int MAX_BALLOON = 3;

	int _MapID;
	int[] _ChatCount = new int[2];
	int _BalloonCount;

	public ZBBalloonManager()
	{
		// The phrasebook may be filled only once; this singleton is made once.
		ZBNpcConvTable.Setup();
	}

	public void Setup(int mapID)
	{
		_MapID = mapID;
		_BalloonCount = 0;
		for (int group = 0; group < _ChatCount.Length; group++)
		{
			int count = 0;
			while (ZBNpcConvTable.Get(ChatKey(group, count)).Length > 0)
				count++;
			_ChatCount[group] = count;
		}
	}

	string ChatKey(int group, int index)
	{
		return "HCNV_" + _MapID + "_" + group + "_" + index;
	}

	public bool CanChat()
	{
		return _BalloonCount < MAX_BALLOON;
	}

	public string GetHumanChat(int group)
	{
		if (_ChatCount[group] == 0)
			return string.Empty;
		return ZBNpcConvTable.Get(ChatKey(group, Random.Range(0, _ChatCount[group])));
	}

	public ZBDummyBalloon GetBalloon(int type)
	{
		ZBPooledObject pooledBalloon = ZBObjectPool.SpawnObject(type == 0 ? "DummyBalloon" : "DummyBalloon2");
		if (pooledBalloon == null)
			return null;

		_BalloonCount++;
		return pooledBalloon.gameObject.GetComponent<ZBDummyBalloon>();
	}

	public void BalloonDestroyed()
	{
		if (_BalloonCount > 0)
			_BalloonCount--;
	}
}
