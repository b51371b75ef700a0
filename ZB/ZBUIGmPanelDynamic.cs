/*
 * Holds HUD objects created at runtime. AttachGameObject reparents an object under this panel and
 * then sets its local scale, rotation and position, so the values are relative to the panel. The
 * one-argument overload places the object at the panel's origin with identity rotation and unit
 * scale.
 */
using UnityEngine;

public class ZBUIGmPanelDynamic : MonoBehaviour
{
	private ZBUIHUDGame _OwnerHUD = null;
	
	public void InitPanel(ZBUIHUDGame ownerHUD, bool bShow)
	{
		_OwnerHUD = ownerHUD;
		
		Show(bShow);
	}
	
	public void Show(bool bShow)
	{
		gameObject.SetActive(bShow);
	}
	
	public void AttachGameObject(GameObject obj, Vector3 pos, Quaternion rot, Vector3 scale)
	{
		Transform t = obj.transform;
		t.parent = transform;
        t.localScale = scale;
        t.localRotation = rot;
        t.localPosition = pos;
	}
	
	public void AttachGameObject(GameObject obj)
	{
		AttachGameObject(obj, Vector3.zero, Quaternion.identity, Vector3.one);
	}
}
