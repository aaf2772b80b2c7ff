using UnityEngine;

/// <summary>
/// An icon drawn by one sprite, loaded by its path.
/// </summary>
public class SpriteIcon : MonoBehaviour
{
    public UI2DSprite iconSprite;

    protected void SetSprite(string path)
    {
        StartCoroutine(Singleton<ResourceManager>.GetInstance().Load<Sprite>(path).Then(sprite => iconSprite.sprite2D = sprite).Wait());
    }
}
