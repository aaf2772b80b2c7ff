using MasterDataTable;

/// <summary>
/// The stars of a rarity of units and gear: one more than the rarity's index.
/// </summary>
public class RarityStarsIcon : SpriteIcon
{
    public void Init(UnitRarity rarity)
    {
        SetSprite("Icons/RarityStars/" + (rarity.index + 1));
    }
}
