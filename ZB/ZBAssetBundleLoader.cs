using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Downloads the asset bundles named in the list file at ZBApp.AssetURL (one bundle name a line,
/// each bundle at AssetURL + name) into ZBAssetServer, reporting to the asset-load screen.
/// A missing list (404) means there are no bundles to load.
/// </summary>
public class ZBAssetBundleLoader : MonoBehaviour
{
	public const string LIST_FILE = "bundles.txt";
	public const int ERR_LIST = 1;
	public const int ERR_BUNDLE = 2;

	public Action<int, int> OnLoadStarted;
	public Action<float> OnLoadProgressChange;
	public Action OnLoadCompleted;
	public Action<int> OnError;

	public void StartBundleDownload()
	{
		StartCoroutine(Download());
	}

	IEnumerator Download()
	{
		string url = ZBSingletonObj<ZBApp>.Instance.AssetURL;
		WWW listWWW = new WWW(url + LIST_FILE);
		yield return listWWW;

		string[] names;
		if (string.IsNullOrEmpty(listWWW.error)) {
			names = listWWW.text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		}
		else if (listWWW.error.StartsWith("404")) {
			names = new string[0];
		}
		else {
			if (OnError != null) OnError(ERR_LIST);
			yield break;
		}

		for (int i = 0; i < names.Length; i++) {
			string name = names[i].Trim();
			if (OnLoadStarted != null) OnLoadStarted(names.Length - i, names.Length);

			WWW www = new WWW(url + name);
			while (!www.isDone) {
				if (OnLoadProgressChange != null) OnLoadProgressChange((i + www.progress) / names.Length);
				yield return null;
			}

			if (!string.IsNullOrEmpty(www.error)) {
				if (OnError != null) OnError(ERR_BUNDLE);
				yield break;
			}
			ZBAssetServer.AddBundle(name, www.assetBundle);
		}

		if (OnLoadProgressChange != null) OnLoadProgressChange(1f);
		if (OnLoadCompleted != null) OnLoadCompleted();
	}
}
