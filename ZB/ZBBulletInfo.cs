using UnityEngine;

/// <summary>
/// Static bullet definition; the four Param slots start as ZBParam.Null.
/// </summary>
public class ZBBulletInfo
{
	// 총알 아이디.
	public int BulletID = 0;
	// 대미지 타입.
	public EBulletDmgType DamageType = EBulletDmgType.Unknown;
	// 대미지 서브타입.
	public EBulletDmgSubType DamageSubType = EBulletDmgSubType.Normal;
	// Damage VAL TYPE
	public int DamageValType = 0;
	// 이동 타입.
	public EBulletMoveType MoveType = EBulletMoveType.Straight;
	// 그래픽 사각형.
	public EBulletSpriteType SpriteType = EBulletSpriteType.Normal;
	// 그래픽 서브타입.
	public EBulletSpriteSubType SpriteSubType = EBulletSpriteSubType.Normal;
	// 이미지 이름.
	public string SpriteName = string.Empty;
	// 충돌체 중심점까지의 간격.
	public Vector2 CollCenter = Vector2.zero;
	// 충돌체 원의 반경.
	public float CollRadius = 1.0f;
	// 진행 방향으로 총알 나가는 방향을 회전 시킨다.
	public bool bRotToDir = false;
	// 총알 나갈 때 이펙트 이름.
	public string BulletFxName = string.Empty;
	// 총알 사라질 때 이펙트 이름.
	public string DestroyFxName = string.Empty;
	// 총알을 관통시킬 것인지
	public bool bPenetrate = false;

	//----------------------------------------------------------
	// 파라미터.
	public ZBParam Param1 = ZBParam.Null;
	/// <summary>
	/// Meaning of each Param slot is not fixed by this class.
	/// </summary>
	public ZBParam Param2 = ZBParam.Null;
	public ZBParam Param3 = ZBParam.Null;
	public ZBParam Param4 = ZBParam.Null;
};
