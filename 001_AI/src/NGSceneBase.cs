using System.Collections;
using UnityEngine;

/// <summary>
/// Base of a scene's component. NGSceneManager runs onInitSceneAsync once when the scene is first
/// loaded, then the public onStartSceneAsync overload that fits the arguments at every change to it,
/// and onEndScene when it is left.
/// </summary>
public class NGSceneBase : MonoBehaviour
{
    public virtual IEnumerator onInitSceneAsync()
    {
        yield break;
    }

    public virtual void onEndScene()
    {
    }
}
