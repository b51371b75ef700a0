/// <summary>
/// Holds the world identity of one game object: its unique ID, table ID, object kind and team,
/// together with an infection count and a stats block. Init returns it to the unassigned state,
/// with WUID 0 and kind UNKNOWN, which ZBWorld.IsValidWorldObj rejects. Copy takes every field,
/// including the stats.
/// </summary>
public class ZBWorldObj
{
    /// <summary>
    /// Buff ids that items give; ZBCharBuffManager makes the buff for each ZBID.BUFF_ number.
    /// </summary>
    public enum BUFF
    {
        SPEED_UP = ZBID.BUFF_CHEERLEADER,
        ATTACK_UP = ZBID.BUFF_ADRENALIN,
        ATTACK_DOWN = ZBID.BUFF_H1N1,
    }

    public int WUID;                // World-wide Unique ID
    public int ObjID;
    public int ObjType;
    public int TeamIndex;
    public int InfectionCount;
    public ZBWorldObjAbility Ability;

    public ZBWorldObj()
    {
        Ability = new ZBWorldObjAbility();
        Init();
    }

    public void Init()
    {
        WUID = 0;
        ObjID = 0;
        ObjType = ZBWorld.UNKNOWN;
        TeamIndex = ZBWorld.TEAM_NONE;
        InfectionCount = 0;
        Ability.Init();
    }

    /// <summary>
    /// Leaves InfectionCount and Ability untouched.
    /// </summary>
    public void Set(int wuid, int objID, int objType, int teamIndex)
    {
        WUID = wuid;
        ObjID = objID;
        ObjType = objType;
        TeamIndex = teamIndex;
    }

    public void Copy(ZBWorldObj rhs)
    {
        if (rhs == null)
        {
            return;
        }

        WUID = rhs.WUID;
        ObjID = rhs.ObjID;
        ObjType = rhs.ObjType;
        TeamIndex = rhs.TeamIndex;
        InfectionCount = rhs.InfectionCount;
        Ability.Copy(rhs.Ability);
    }
}
