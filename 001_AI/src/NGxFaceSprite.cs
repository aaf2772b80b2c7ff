using System.Collections;
using UnityEngine;

/// <summary>
/// A character's face over the picture, changed by expression name ("happy").
/// </summary>
public class NGxFaceSprite : MonoBehaviour
{
    /// <summary>The folder of the character's face sprites, one per expression.</summary>
    public string faceFolder;

    [SerializeField]
    private UI2DSprite face;

    public IEnumerator ChangeFace(string name)
    {
        var faceF = Singleton<ResourceManager>.GetInstance().Load<Sprite>(faceFolder + "/" + name);
        yield return faceF.Wait();
        face.sprite2D = faceF.Result;
    }
}
