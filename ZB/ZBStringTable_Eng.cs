
public partial class ZBStringTable_Eng : ZBStringTable_Base
{
    /// <summary>
    /// The body is empty, so the only work this constructor does is call the parameterless base
    /// constructor.
    /// </summary>
    public ZBStringTable_Eng()
        : base()
    {
    }
}
