/*
 * Base for character actions, storing the character the action belongs to.
 */
using UnityEngine;

// 캐릭터의 행위
public class ZBCharAction : ZBAction
{
    protected ZBCharacter _OwnerChar = null;

    public ZBCharAction(ZBCharacter ownerChar)
    {
        _OwnerChar = ownerChar;
    }
}
