/***************************************************
 * ZBItemSkill_609001
 * 역   할 : 각도조정기 스킬 - 여러방향으로 날아가는 총알을 발사
***************************************************/

using UnityEngine;

public class ZBItemSkill_609001 : ZBItemSkill
{
	/// <summary>
	/// These four tables are indexed together by _CurDir, so they must stay the same length.
	/// Directions 225, 270 and 315 reuse the 135, 090 and 045 clips, played flipped.
	/// </summary>
	private static float[]	 _Angle = new float[] {0f, 45f, 90f, 135f, 180f, 225f, 270f, 315f};
	private static Vector2 _BaseDir = new Vector2(0f, -1f);
	private static string[] _AnimName = new string[] {"000", "045", "090", "135", "180", "135", "090", "045"};
	private static bool[]  _bFlip = new bool[] {false, false, false, false, false, true, true, true};

	private float			_Damage;
	private int				_CurDir;
	private int				_BulletID;
	private Vector2		_BulletDir;
	private Vector2		_BulletPos;

	public ZBItemSkill_609001(ZBItem ownerItem) : base(ownerItem)
	{
		
	}

	public override void Cast()
	{
		base.Cast();

		_Damage = _OwnerItem.ItemInfo.GetAttack(_OwnerItem.ItemInfo.ItemLevel);
		// Random starting slot. Fire increments the index before using it, so a start of 7 wraps
		// to slot 0.
		_CurDir = Random.Range(0, _AnimName.Length);

		Fire();
	}
	
	private void Fire()
	{
		if(++_CurDir >= _AnimName.Length)
		{
			_CurDir = 0;
		}

		//총알에 대한 정보
		_BulletID = ZBID.BULLET_BULLET;
		Quaternion rot = Quaternion.AngleAxis(_Angle[_CurDir], Vector3.forward);
		// Rotates (0,-1) about the Z axis. At 90 degrees this gives (1,0).
		_BulletDir = rot * _BaseDir;
		// The spawn point is 2.5 units out along the direction, then raised 0.6. For example, at
		// 90 degrees with the owner at (0,0) it is (2.5, 0.6).
		_BulletPos = _OwnerItem.Position + _BulletDir * 2.5f;
		_BulletPos.y += 0.6f;
		
		//공격 애니메이션 구동
		PlayAttackAnim();
	}

	private void PlayAttackAnim()
	{
		_OwnerItem.PlayAnim("attk_" + _AnimName[_CurDir], false, _bFlip[_CurDir]);
	}

	protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		// Uses the direction and position stored by the latest Fire, so the bullet matches the
		// clip being played.
		_OwnerItem.OwnerWorld.SpawnBullet(_BulletID, _OwnerItem, null, _Damage, _BulletPos, _BulletDir, 20f, 0f);
	}
	
	/// <summary>
	/// Each finished clip advances one slot and plays again, so the item keeps cycling through the
	/// eight directions.
	/// </summary>
	protected override void OnAnimComplete(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		//다시쏘기
		Fire();
	}
}
