using System.Collections;
using UnityEngine;

/// <summary>
/// A unit's 3D model shown on a screen: the unit's model under this object, at the scale set.
/// </summary>
public class UI3DModel : MonoBehaviour
{
    private GameObject model;
    private float scale = 1f;

    /// <summary>The scale of the models shown from now on.</summary>
    public float SetScale
    {
        set { scale = value; }
    }

    /// <summary>Shows the unit's model in place of the one shown before.</summary>
    public IEnumerator Unit(SM.PlayerUnit playerUnit)
    {
        var modelF = Singleton<ResourceManager>.GetInstance().Load<GameObject>("Units/" + playerUnit._unit + "/3D/prefab");
        yield return modelF.Wait();
        Destroy(model);
        model = modelF.Result.Clone(transform);
        model.transform.localScale = new Vector3(scale, scale, scale);
    }
}
