/*
 * Static helpers that put a GameObject under a parent with given local position, rotation and
 * scale, or set the layer of a Transform and, by recursion, of every descendant.
 */
using UnityEngine;

public static class ZBAttach
{
	// 오브젝트의 모든 Tranform을 layer값을 변경
	public static void ChangeLayerRecurs(Transform obj, int layer)
	{
		if(obj == null) return;
		
		obj.gameObject.layer = layer;
		foreach(Transform child in obj)
		{
			ChangeLayerRecurs(child,layer);
		}
	}
	
	// obj를 parent의 자식으로 생성하고, 모든 Transform변수들을 설정한다.
	public static void Attach(GameObject obj, GameObject parent)
	{
		Attach(obj, parent, Vector3.zero, Quaternion.identity, Vector3.one);
	}
	public static void Attach(GameObject obj, GameObject parent, Vector3 pos, Quaternion rot, Vector3 scale)
	{
		Transform objTransform = obj.transform;
		
		// The parent is set first so the local values that follow are measured in the new parent's
		// space.
		objTransform.parent = parent.transform;
		objTransform.localPosition = pos;
		objTransform.localRotation = rot;
		objTransform.localScale = scale;
	}
}
