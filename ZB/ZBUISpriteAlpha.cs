/*
 * Copies the public Alpha value onto the sibling UISprite whenever it changes. This also runs in
 * edit mode, so Alpha can be set in the inspector or driven by animation.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ZBUISpriteAlpha : MonoBehaviour
{
	//==========================================================
	//
	//	Instance variables
	//
	//==========================================================
	public float Alpha;
	
	private float _OldAlpha;
	private UISprite _Sprite;
	
	
	//==========================================================
	//
	//	Mono functions
	//
	//==========================================================
	private void Awake()
	{
		_Sprite = this.GetComponent<UISprite>();
		_OldAlpha = _Sprite.alpha;
	}
	
	
	private void Update()
	{
		// Writes only on a change. _OldAlpha starts at the sprite's own alpha, so an Alpha that
		// differs is applied on the first Update.
		if (	false == Mathf.Approximately( Alpha, _OldAlpha)	)
		{
			_Sprite.alpha = Alpha;
			_OldAlpha = Alpha;
		}
	}
}
