/*
 * Buff label effect: Awake finds the State_label child's tk2dSprite and Animation and applies the
 * default sorting order. Play shows the sprite named by SpriteName and restarts the clip named by
 * AnimName, looped or once, so both names must be set before Play.
 */
using UnityEngine;

public class ZBEffectBuffState : ZBEffect
{
	Transform _Model;
	tk2dSprite _Sprite;
	Animation _Anim;
	
	string _SpriteName;
	string _AnimName;
	public string SpriteName { set { _SpriteName = value; } }
	public string AnimName { set { _AnimName = value; } }
	
	protected override void Awake()
	{
		base.Awake();
		
		_Model = transform.Find("State_label");
		_Sprite = _Model.GetComponent<tk2dSprite>();
		_Anim = _Model.GetComponent<Animation>();
		
		SetSortingOrder(_DefSortingOrder);
	}
	
	void SetSortingOrder(int order)
	{
		_Sprite.SortingOrder = order;
	}
	
	public override void Play(bool bLoop, bool bIgnoreTimeScale, float param1, float param2)
	{
		base.Play(bLoop, bIgnoreTimeScale, param1, param2);
		_Sprite.SetSprite(_SpriteName);
		_Anim[_AnimName].wrapMode = (bLoop)? WrapMode.Loop : WrapMode.Once;
		_Anim[_AnimName].time = 0;
		_Anim.Play(_AnimName);
	}
	
	public override void Stop()
	{
		// Halts the clip before base Stop despawns the object.
		_Anim.Stop();
		
		base.Stop();
	}
}
