using MasterDataTable;

/// <summary>
/// The icon of a kind of gear (sword, axe, ...).
/// </summary>
public class GearKindIcon : SpriteIcon
{
    public void Init(GearKind kind)
    {
        SetSprite("Icons/GearKind/" + kind.ID);
    }
}
