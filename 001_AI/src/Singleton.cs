using UnityEngine;

/// <summary>
/// A manager component of which one lives at a time; GetInstance returns it, or null when there is
/// none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    private static T instance;

    public static T GetInstance()
    {
        return instance;
    }

    protected virtual void Awake()
    {
        instance = (T)this;
    }

    protected virtual void OnDestroy()
    {
        if ((object)instance == this)
        {
            instance = null;
        }
    }
}
