/// <summary>
/// The battle environment; its nested types are GameCore.BL's, so BE.Unit is GameCore.BL.Unit.
/// The battle's data (core) is the environment itself.
/// </summary>
public class BE : GameCore.BL
{
    /// <summary>The unit being acted for.</summary>
    private Unit currentUnit;

    public GameCore.BL core
    {
        get { return this; }
    }

    public void setCurrentUnit_(Unit unit)
    {
        currentUnit = unit;
    }
}
