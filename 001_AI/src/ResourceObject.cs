using System;

/// <summary>
/// An entry of the Res table: an asset's path and, for a prefab, the scripts it holds.
/// </summary>
public class ResourceObject
{
    private readonly string path;
    private readonly Type[] scripts;

    public ResourceObject(string path, params Type[] scripts)
    {
        this.path = path;
        this.scripts = scripts;
    }

    public Future<T> Load<T>() where T : UnityEngine.Object
    {
        return Singleton<ResourceManager>.GetInstance().Load<T>(path, scripts);
    }
}
