using UnityEngine;

/// <summary>
/// Static grenade definition with blast range, delay and four parameter slots.
/// </summary>
public class ZBGrenadeInfo
{
	// 수류탄 아이디.
	public int GrenadeID = 0;
	// 대미지 타입.
	public EGrenadeDmgType DamageType = EGrenadeDmgType.Unknown;
	// 대미지 서브타입.
	public EGrenadeDmgSubType DamageSubType = EGrenadeDmgSubType.Normal;
	// 폭발 반경.
	public float DamageRange = 5.0f;
	// 대미지 타입.
	public int DamageValType = 0;
	// 이동 타입.
	public EGrenadeMoveType MoveType = EGrenadeMoveType.Straight;
	// 이동 힘.
	public float MoveFactor = 0.0f;
	// 폭발 딜레이.
	public float ExplodeDelay = 0.0f;
	// 그래픽 이름.
	public string SpriteName = string.Empty;
	// 충돌체 중심점까지의 간격.
	public Vector2 CollCenter = Vector2.zero;
	// 충돌체 원의 반경.
	public float CollRadius = 1.0f;
	// 진행 방향으로 총알 나가는 방향을 회전 시킨다.
	public bool bRotToDir = false;
	// 총알 나갈 때 이펙트 이름.
	public string GrenadeFxName = string.Empty;
	// 폭발할 때 이펙트.
	public string ExplodeFxName = string.Empty;
	/// <summary>
	/// Second explosion effect name.
	/// </summary>
	public string ExplodeFxName2 = string.Empty;

	//----------------------------------------------------------
	// 파라미터.
	public ZBParam Param1 = ZBParam.Null;
	public ZBParam Param2 = ZBParam.Null;
	public ZBParam Param3 = ZBParam.Null;
	public ZBParam Param4 = ZBParam.Null;
};
