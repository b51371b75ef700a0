/// <summary>
/// Base for every zombie state. It keeps a typed owner and, on drag start, enters Drag with touch x
/// in the high 16 bits and y in the low 16.
/// </summary>
public class ZBZombieState : ZBCharState
{
    protected ZBZombie       _OwnerZombie;

    public ZBZombieState(ZBZombie ownerZombie)
        : base(ownerZombie)
    {
        _OwnerZombie = ownerZombie;
    }

    public override void BeginDrag(UnityEngine.Vector2 touchPos)
    {
        int x = (int)(touchPos.x);
        int y = (int)(touchPos.y);
        int encodedXY = (x << 16) | (y & 0xFFFF);
        _OwnerZombie.GotoState("Drag", encodedXY);
    }



}
