using UnityEngine;

/// <summary>
/// A sprite drawn through a mask texture, as the characters' pictures are cut out.
/// </summary>
public class NGxMaskSpriteWithScale : UI2DSprite
{
    public Texture2D maskTexture;

    /// <summary>Gives the sprite the mask's size, so the mask covers it exactly.</summary>
    public void FitMask()
    {
        SetDimensions(maskTexture.width, maskTexture.height);
    }
}
