/*
 * Map object with no damage handling of its own; Awake only fetches its tk2dSprite and puts it in
 * the game-object sorting order.
 */
using UnityEngine;

[AddComponentMenu("Zombie/Object/ZBMapObjectStatic")]
public class ZBMapObjectStatic : ZBMapObject
{
    private tk2dSprite _Sprite;

    protected override void Awake()
    {
        base.Awake();

        _Sprite = GetComponent<tk2dSprite>();

        SetSortingOrder(ZBGameDef.SORT_ORDER_GAME_OBJ);
    }

    void SetSortingOrder(int order)
    {
        _Sprite.SortingOrder = order;
    }
}
