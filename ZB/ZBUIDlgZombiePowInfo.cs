/*
 * Shows a zombie's stats before and after a power-up and animates the change. Activate stores the
 * new and old ZBZombieInfo and calls UpdateInfo, which fills in both stat columns and starts two
 * coroutines. StartLevelUp moves the level and experience bar from the old values to the new ones,
 * one frame per step. StartMaxLevelUp raises the MAX level label one step every half second. When
 * the bar reaches its target, the end tween is enabled. The dialog closes on OnABB only after
 * OnZombiePowDone has set _bPowDone.
 */
using UnityEngine;
using System.Collections;

public class ZBUIDlgZombiePowInfo : ZBUIDlg
{
	[SerializeField] UISprite _ZombieSprite = null;
	[SerializeField] UILabel _ZombieLevel = null;
	[SerializeField] UILabel _ZombieMAXLevel = null;
	[SerializeField] UILabel _OldZombieMAXLevel = null;
	[SerializeField] UISprite _ZombieExp = null;
	
	[SerializeField] UILabel _OldHpLabel = null;
	[SerializeField] UILabel _HpLabel = null;
	[SerializeField] UILabel _OldAttackLabel = null;
	[SerializeField] UILabel _AttackLabel = null;
	[SerializeField] UILabel _OldMoveSpeedLabel = null;
	[SerializeField] UILabel _MoveSpeedLabel = null;
	
	[SerializeField] Animation _MAXLevelAni = null;
	[SerializeField] Animation _LevelUpAni = null;
    [SerializeField] TweenPosition _EndTween = null;
    protected ZBUIHUD _HUD = null;
    /// <summary>
    /// Only a setter is overridden; it stores the value both in the base class and in the
    /// ZBUIHUD-typed _HUD field.
    /// </summary>
    public override ZBUIHUD OwnerHUD
    {
        set { base.OwnerHUD = value; _HUD = value;}
    }

    ZBZombieInfo _ZombieInfo = null;
	ZBZombieInfo _OldZombieInfo = null;	
	
	float _EffectLevelCount = 0.4f;
	int _EffectLevel;
	float _EffectExpoint;
	int _EffectMAXLevel;
	
	bool _LevelUpCheck = false;

    /// <summary>
    /// Set only by OnZombiePowDone and cleared on every Activate. While it is false, OnABB leaves
    /// the dialog open.
    /// </summary>
    bool _bPowDone = false;
	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>
	/// param1 is the zombie after the power-up and param2 is its state before. UpdateInfo reads
	/// param2 directly, so it must also be a ZBZombieInfo whenever param1 is one.
	/// </summary>
	public override void Activate(object param1, object param2) 
    {
        _ZombieInfo = param1 as ZBZombieInfo;
        _OldZombieInfo = param2 as ZBZombieInfo;

		// A missing or wrongly typed param1 hides the dialog before base.Activate runs.
		if(_ZombieInfo==null)
		{
			HideSelf();
			return;
		}
        base.Activate(param1, param2);

		
        _bPowDone = false;

		_LevelUpCheck = false;
        // Rewinds and disables the end tween so that StartLevelUp can enable it again once the bar
        // reaches its target.
        _EndTween.ResetToBeginning();
        _EndTween.enabled = false;
        _LevelUpAni.Play("grp_levelup_default");

        UpdateInfo();
    }

    public override void Deactivate()
    {
        _ZombieInfo = null;

        base.Deactivate();

        
    }

    private void UpdateInfo()
    {
        //좀비이미지 설정
        _ZombieSprite.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(_ZombieInfo.AtlasImgType);
        _ZombieSprite.spriteName = _ZombieInfo.SpriteName;

		
		//좀비 수치
        _OldHpLabel.text = _OldZombieInfo.HP.ToString();
        _OldAttackLabel.text = _OldZombieInfo.Attack.ToString();
        _OldMoveSpeedLabel.text = string.Format("{0:0.###}", _OldZombieInfo.MoveSpeed);

        _HpLabel.text = _ZombieInfo.HP.ToString();
        _AttackLabel.text = _ZombieInfo.Attack.ToString();
        _MoveSpeedLabel.text = string.Format("{0:0.###}", _ZombieInfo.MoveSpeed);

		//레벨, 경험치
		_EffectLevel = _OldZombieInfo.Level;
		_EffectExpoint = _OldZombieInfo.Expoint;
		
		_LevelUpAni.Rewind("grp_levelup");
		
		_MAXLevelAni.Rewind();
		
		StartCoroutine(StartLevelUp());
		_EffectLevelCount = 0.4f;

        _ZombieLevel.text = "Lv." + string.Format("{0:D2}", _ZombieInfo.Level);
		
		//MAX Level
		if(_OldZombieInfo.MaxLevel<_ZombieInfo.MaxLevel)
		{
			_EffectMAXLevel = _OldZombieInfo.MaxLevel;
			StartCoroutine(StartMaxLevelUp());
		}
		else
		{
        	_OldZombieMAXLevel.text = "MAX Lv." + string.Format("{0:D2}",_ZombieInfo.MaxLevel);
		}
		
		ZBExpTable.ExpInfo expinfo = ZBExpTable.GetExpInfo(_ZombieInfo.Grade, _ZombieInfo.Level+1);
		// The bar shows progress within the current level. With 100 total exp needed to reach the
		// current level, 50 more needed for the next, and Expoint 125, the fill is (125-100)/50 =
		// 0.5.
		_ZombieExp.fillAmount = (_ZombieInfo.Expoint - ZBExpTable.GetTotalExp(_ZombieInfo.Grade, _ZombieInfo.Level)) / expinfo.Exp;
    }
	
	//MAX Level
	IEnumerator StartMaxLevelUp()
	{
		_OldZombieMAXLevel.text = "MAX Lv." + string.Format("{0:D2}", _EffectMAXLevel);
		_ZombieMAXLevel.text = "MAX Lv." + string.Format("{0:D2}",_EffectMAXLevel+1);
		yield return new WaitForSeconds(0.5f);
		_MAXLevelAni.Rewind();
		_MAXLevelAni.Play();
		if(_EffectMAXLevel+1<_ZombieInfo.MaxLevel)
		{
			_EffectMAXLevel++;
			StartCoroutine(StartMaxLevelUp());
		}
	}
	
	//Level, EXP
	IEnumerator StartLevelUp()
	{
		
		_ZombieLevel.text = "Lv." + string.Format("{0:D2}",_EffectLevel);
		ZBExpTable.ExpInfo expinfo = ZBExpTable.GetExpInfo(_ZombieInfo.Grade, _EffectLevel+1);
		_ZombieExp.fillAmount = (_EffectExpoint - ZBExpTable.GetTotalExp(_ZombieInfo.Grade, _EffectLevel)) / expinfo.Exp;
		
		yield return null;
	
		// Stops once the shown level matches the new level and the shown exp has reached the new
		// exp. The idle level-up animation plays only if at least one level-up happened along the
		// way.
		if(_ZombieInfo.Level==_EffectLevel && _ZombieInfo.Expoint <= _EffectExpoint)
		{
			if(_LevelUpCheck==true)	{ _LevelUpAni.Play("grp_levelup_idle"); }
			_EndTween.enabled = true;
		}
		else 
		{ 
			// A full bar means the next level has been reached. The exp counter keeps its value
			// and is measured against the next level's requirement on the following frame.
			if(_ZombieExp.fillAmount >= 1)
			{
				_EffectLevel += 1; 
				_EffectLevelCount = 0.4f;
				_LevelUpAni.Rewind("grp_levelup");
				_LevelUpAni.Play("grp_levelup");
				_LevelUpCheck=true;
			}
			else
			{
				
				// Each frame adds 1/50 of the next level's requirement, so a level takes about 50
				// frames to fill. The value is clamped so it never passes the final exp.
				_EffectExpoint += expinfo.Exp / 50.0f;
				if(_EffectExpoint>_ZombieInfo.Expoint)
				{
					_EffectExpoint=_ZombieInfo.Expoint;
				}
			}
			StartCoroutine(StartLevelUp());
		}
	}
	
	/// <summary>
	/// Called when the power-up animation finishes. It unlocks closing and reports the tutorial
	/// step.
	/// </summary>
	public void OnZombiePowDone()
	{
        _bPowDone = true;
        ZBSingletonObj<ZBTutorialManager>.Instance.TutorialTaskDone(ZBTTID.ZOMBIE_POW_DONE);
	}

    public override void OnABB()
    {
        if (_bPowDone == true)
        {
            HideSelf();
        }
    }
    	
}
