/*
 * A skill that spawns an item near its owner on tagged animation frames, reusing the base skill's
 * cast flow.
 */
using UnityEngine;
using System;

public class ZBCharSkillGenerateItem : ZBCharSkill
{
    public ZBCharSkillGenerateItem()
    {
    }

    protected override void OnAnimEventTrigger(tk2dSpriteAnimator animator,
                                               tk2dSpriteAnimationClip clip,
                                               int frame)
    {
        base.OnAnimEventTrigger(animator, clip, frame);

        tk2dSpriteAnimationFrame animFrame = clip.frames[frame];
        // Uses the same frame gating as the electric attack: "attk2" and "attk3" need skill levels
        // 2 and 3, so higher levels can spawn more items per cast.
        if (animFrame.eventInfo.Equals("attk") ||
            (animFrame.eventInfo.Equals("attk2") && _OwnerChar.CharInfo.SkillLevel >= 2) ||
            (animFrame.eventInfo.Equals("attk3") && _OwnerChar.CharInfo.SkillLevel >= 3))
        {
            GenerateItem();
        } else if (animFrame.eventInfo.Equals("attk_eff")) {
            PlaySkillAttkEffect(animFrame.eventInt);
        }
    }

    private void GenerateItem()
    {
        // Param3 holds the item ID; an unknown ID spawns nothing.
        ZBItemInfo itemInfo = ZBItemInfoTable.GetItemInfo(_SkillInfo.Param3.IntVal);
        if (itemInfo == null) {
            return;
        }

        Vector2 itemPos;
        // A positive Param4 is the radius for a random spot around the owner; zero or less spawns
        // on the owner.
        if (_SkillInfo.Param4.FloatVal > 0f) {
            itemPos = ZBWorld.GetRandomAroundPos(_OwnerChar.Position, _SkillInfo.Param4.FloatVal);
        } else {
            itemPos = _OwnerChar.Position;
        }

        _OwnerChar.OwnerWorld.SpawnItem(itemInfo, _OwnerChar, itemPos);
    }

    /// <summary>
    /// Unlike the electric attack, the event value is ignored here. The effect is only raised by
    /// CastOffset.y, with no sideways push or rotation.
    /// </summary>
    private void PlaySkillAttkEffect(int param)
    {
        if (_SkillInfo.SkillAttkEffName.Length <= 0) {
            return;
        }

        Vector3 pos = _OwnerChar.Position3;
        pos.y += _SkillInfo.CastOffset.y;

        ZBEffectManager.Instance.PlayEffect(_SkillInfo.SkillAttkEffName,
                                            false,
                                            null,
                                            pos,
                                            Quaternion.identity,
                                            false,
                                            _OwnerChar.CharRot,
                                            _AnimSpeed);
    }
}
