using UnityEngine;

/// <summary>
/// Base of a scene's menu, whose button handlers the scene's buttons call by name.
/// </summary>
public class NGMenuBase : MonoBehaviour
{
    /// <summary>Returns to the scene that was left with isStack, with the arguments it had.</summary>
    public void backScene()
    {
        Singleton<NGSceneManager>.GetInstance().backScene();
    }
}
