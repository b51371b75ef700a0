/*
 * Tests a circle whose center is an offset from its owner's position against other circles, either
 * by plain overlap with an optional extra range or by overlap inside a direction cone. The Target
 * methods hand the test to the other collider's InRangeFrom or InAreaFrom method, so a subclass
 * override on either side takes part.
 */
using UnityEngine;

//使用圆形碰撞盒
public class ZBCollider
{
	protected ZBGameObject _OwnerObj = null;
	protected Vector2 _Center;
	protected float _Radius;
	protected bool _Enable;

	public ZBCollider(ZBGameObject ownerObj)
	{
		_OwnerObj = ownerObj;
		_Center = Vector2.zero;
		// The constructors write _Radius directly, so the COLLIDER_MIN_RADIUS clamp applies only
		// through the Radius setter.
		_Radius = 0.5f;
		_Enable = true;
	}

	public ZBCollider(ZBGameObject ownerObj, Vector2 center, float radius)
		: this(ownerObj)
	{
		_Center = center;
		_Radius = radius;
	}

	public ZBGameObject OwnerObj
	{
        		get { return _OwnerObj; }
	}

	public Vector2 Center
	{
        		get { return _Center; }
        		set { _Center = value; }
	}

	//避免碰撞盒半径太小
        public float Radius
	{
        		get { return _Radius; }
        		set { _Radius = Mathf.Max(value, ZBGameDef.COLLIDER_MIN_RADIUS); }
	}

	public bool Enabled
	{
		get { return _Enable; }
		set { _Enable = value; }
	}

	//check other(collider of this)
	//检测2个单位的碰撞
	public virtual bool CheckCollideWith(ZBCollider other)
	{
		// Only this collider's Enabled flag is checked; IsTargetInRange checks neither flag.
		if(!_Enable) return false;

		return IsTargetInRange(other, 0f);
	}

	public virtual bool IsCollidedWith(Vector2 otherPos, ZBCollider otherCollider)
	{
		if(!_Enable) return false;

		return IsInRangeFrom(otherPos, otherCollider, 0f);
	}

	public virtual bool IsTargetInRange(ZBCollider other, float range)
	{
		return other.IsInRangeFrom(_OwnerObj.Position, this, range);
	}

	//检测是否在otherCollider中，自身对象的中心点Center则在ownerObj位置加上偏置
        public virtual bool IsInRangeFrom(Vector2 otherPos, ZBCollider otherCollider, float range)
	{
		Vector2 colPos = otherPos + otherCollider.Center;
		Vector2 selfPos = _OwnerObj.Position + _Center;
		float totalRadius = otherCollider.Radius + _Radius + range;
		totalRadius *= totalRadius;
		// Compares squared lengths to avoid a square root, and touching circles fail. Example:
		// radii 0.5 and 0.5 with range 1 give 2, which squared is 4; centers 1.9 apart give 3.61 <
		// 4, so the test is true.
		if((selfPos - colPos).sqrMagnitude < totalRadius)
		{
			return true;
		}
		return false;
	}

	public virtual bool IsTargetInArea(ZBCollider other, Vector2 checkDir, float range, float cosAngle)
	{
		return other.IsInAreaFrom(_OwnerObj.Position, this, checkDir, range, cosAngle);
	}

	//检测是否在方向扇形中
        public virtual bool IsInAreaFrom(Vector2 otherPos, ZBCollider otherCollider, Vector2 checkDir, float range, float cosAngle)
	{
		Vector2 colPos = otherPos + otherCollider.Center;
		Vector2 selfPos = _OwnerObj.Position + _Center;
		Vector2 checkVector = selfPos - colPos;//此对象指向otherCollider的方向
		float dist = checkVector.sqrMagnitude;
		float totalRadius = otherCollider.Radius + _Radius + range;
		totalRadius *= totalRadius;

		//距离超出则失败 - 该检测方式较准确，如果哪里有地方不准，也可以在这里面增加判断
                if(dist > totalRadius)
		{
			return false;
		}

		//中心线在圆内也算击中 - 原本的中心线算法只有在碰撞盒足够大的时候才是准确的
                //利用向量点乘计算自身位置在方向checkDir上的投影位置
                float dot = Vector2.Dot(checkVector, checkDir);
		//只有在方向之后且投影位置到碰撞盒中心的距离小于碰撞盒自身半径，表示当前对象一定位于碰撞盒的内部
                if(dot > 0f && dist - dot * dot < _Radius * _Radius)
		{
			return true;
		}

		Vector2 norCheckVector = checkVector.normalized;
		// Example: checkDir (1,0) and checkVector (3,4) normalize to (0.6,0.8), and 0.6 > a
		// cosAngle of 0.5 counts as inside the cone.
		if(Vector2.Dot(norCheckVector, checkDir) > cosAngle)
		{
			return true;
		}
		return false;
	}
}
