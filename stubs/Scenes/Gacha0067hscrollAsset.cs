// Stand-in for the Unity prefab asset of the featured unit's pickup icon (Gacha0067hscroll): a prefab
// points at no scene; the scene sets the icon's Scene when it makes the icon. Not the prefab's own data.
using UnityEngine;

public static class Gacha0067hscrollAsset
{
    public static void Lay(GameObject prefab)
    {
        Object.Destroy(prefab.transform.Find("Scene").gameObject);
    }
}
