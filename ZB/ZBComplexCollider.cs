/*
 * Models one owner as several circles plus one enclosing circle computed by UpdateCollider. With
 * two or more sub circles, every range or cone test first checks the enclosing circle and then
 * passes if any sub circle passes; with one or none, only the enclosing circle is used. The sub
 * circles share the owner, so their centers are offsets from the same position. When both sides
 * are complex, the sub circles of one are checked against the sub circles of the other.
 */
using System;

using UnityEngine;
using System.Collections.Generic;

//复合对象碰撞器
public class ZBComplexCollider : ZBCollider
{
	private List<ZBCollider> _SubColliders = new List<ZBCollider>();

	public ZBComplexCollider(ZBGameObject ownerObj)
		: base(ownerObj)
	{
	}

        //添加子碰撞器
        public void AddSubCollider(Vector2 center, float radius)
	{
		// Nothing is recomputed here; UpdateCollider must be called after the subs change before
		// the enclosing circle is correct.
		_SubColliders.Add(new ZBCollider(_OwnerObj, center, radius));
	}

        //最外层添加碰撞器
        //最好使用外层碰撞器先检测，然后再检测内部碰撞
        public void UpdateCollider()
	{
		// The center is the mean of the sub centers, and the radius is the largest distance from
		// that center to a sub center plus that sub's radius, never below 0.5. Example: subs at
		// (-1,0) and (1,0), each with radius 0.5, give center (0,0) and radius 1.5.
		_Center = Vector2.zero; 
		_Radius = 0.5f;
		int subNum = _SubColliders.Count;
		if(subNum > 1)
		{
			//center
			for(int i=0; i<subNum; ++i)
			{
				_Center += _SubColliders[i].Center;
			}
			_Center /= subNum;

			//radius
			for(int i=0; i<subNum; ++i)
			{
				float dist = Vector2.Distance(_Center, _SubColliders[i].Center) + _SubColliders[i].Radius;
				if(dist > _Radius)
				{
					_Radius = dist;
				}
			}
		}
		else if(subNum == 1)
		{
			// One sub is copied and clamped to the minimum radius; with no subs the circle stays
			// at zero with radius 0.5.
			_Center = _SubColliders[0].Center;
			_Radius = Mathf.Max(_SubColliders[0].Radius, ZBGameDef.COLLIDER_MIN_RADIUS);
		}
	}

        //使用外轮廓 + 内部碰撞
        public override bool IsTargetInRange(ZBCollider other, float range)
	{
		if(_SubColliders.Count <= 1)
		{    
            //此对象是否碰撞对方
            return other.IsInRangeFrom(_OwnerObj.Position, this, range);
		}
		if(!other.IsInRangeFrom(_OwnerObj.Position, this, range)) return false;

		//寻找一个子对象碰撞
        for(int i=0; i<_SubColliders.Count; ++i)
		{
			// Each sub circle is passed to the other collider as its own collider, so a complex
			// other tests it against its own sub circles.
			if(other.IsInRangeFrom(_OwnerObj.Position, _SubColliders[i], range))
			{
				return true;
			}
		}
		return false;
	}

        //此对象是否碰撞otherCollider
        public override bool IsInRangeFrom(Vector2 otherPos, ZBCollider otherCollider, float range)
	{
		Vector2 colPos = otherPos + otherCollider.Center;
		
		if(_SubColliders.Count <= 1)
		{
			return IsInRangeFromInner(this, colPos, otherCollider.Radius, range);
		}

		// The enclosing circle works as a quick reject before the per-sub loop.
		if(!IsInRangeFromInner(this, colPos, otherCollider.Radius, range)) return false;

		for(int i=0; i<_SubColliders.Count; ++i)
		{
			if(IsInRangeFromInner(_SubColliders[i], colPos, otherCollider.Radius, range))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Same overlap math as ZBCollider.IsInRangeFrom, with the circle taken from thisCollider and
	/// the position from the shared owner.
	/// </summary>
	private bool IsInRangeFromInner(ZBCollider thisCollider, Vector2 otherColPos, float otherRadius, float range)
	{
        Vector2 selfPos = _OwnerObj.Position + thisCollider.Center;
        float totalRadius = otherRadius + thisCollider.Radius + range;
        totalRadius *= totalRadius;
        if ((selfPos - otherColPos).sqrMagnitude < totalRadius)
        {
            return true;
        }
        return false;
	}

	public override bool IsTargetInArea(ZBCollider other, Vector2 checkDir, float range, float cosAngle)
	{
		if(_SubColliders.Count <= 1)
		{
			return other.IsInAreaFrom(_OwnerObj.Position, this, checkDir, range, cosAngle);
		}

		//检测外轮廓
        if(!other.IsInAreaFrom(_OwnerObj.Position, this, checkDir, range, cosAngle)) return false; 

		//检测子对象
        for(int i=0; i<_SubColliders.Count; ++i)
		{
			if(other.IsInAreaFrom(_OwnerObj.Position, _SubColliders[i], checkDir, range, cosAngle))
			{
				return true;
			}
		}
		return false;
	}

        //是否在otherCollder中
        public override bool IsInAreaFrom(Vector2 otherPos, ZBCollider otherCollider, Vector2 checkDir, float range, float cosAngle)
	{
		Vector2 colPos = otherPos + otherCollider.Center;
		
		if(_SubColliders.Count <= 1)
		{
			return IsInAreaFromInner(this, colPos, otherCollider.Radius, checkDir, range, cosAngle);
		}

		if(!IsInAreaFromInner(this, colPos, otherCollider.Radius, checkDir, range, cosAngle)) return false; 	
		
		for(int i=0; i<_SubColliders.Count; ++i)
		{
			if(IsInAreaFromInner(_SubColliders[i], colPos, otherCollider.Radius, checkDir, range, cosAngle))
			{
				return true;
			}
		}
		return false;
	}
		
	private bool IsInAreaFromInner(ZBCollider thisCollider, Vector2 otherColPos, float otherRadius, Vector2 checkDir, float range, float cosAngle)
	{
		Vector2 selfPos  = _OwnerObj.Position + thisCollider.Center;
		Vector2 checkVector =  selfPos - otherColPos;
		float dist = checkVector.sqrMagnitude;
		float totalRadius = otherRadius + thisCollider.Radius + range;
		totalRadius *= totalRadius;
		if(dist > totalRadius)
		{
			return false;
		}

		//中心圆线
		float dot = Vector2.Dot(checkVector, checkDir);
		// The line test uses the radius of the sub being checked and not the radius of the
		// enclosing circle.
		if(dot > 0f && dist - dot * dot < thisCollider.Radius * thisCollider.Radius)
		{
			return true;
		}

		Vector2 norCheckVector = checkVector.normalized;
		if(Vector2.Dot(norCheckVector, checkDir) > cosAngle)
		{
			return true;
		}
		return false;
	}
}
