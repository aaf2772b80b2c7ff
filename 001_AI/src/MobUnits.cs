using UnityEngine;

/// <summary>
/// The characters that are not the player's units: the navigator (0) and the story's extras.
/// </summary>
public static class MobUnits
{
    /// <summary>The character's picture for the story screens: a masked sprite whose face changes.</summary>
    public static Future<GameObject> LoadStory(int id)
    {
        string folder = "MobUnits/" + id + "/2D";
        return Singleton<ResourceManager>.GetInstance().Load<GameObject>(folder + "/story", typeof(NGxMaskSpriteWithScale), typeof(NGxFaceSprite))
            .Then(go =>
            {
                go.GetComponent<NGxFaceSprite>().faceFolder = folder + "/face";
                return go;
            });
    }
}
