// Stand-in for the Unity scene asset of startup000_14_2 (the login bonus), for what its scripts'
// fields cannot tell the scene loader: each calendar (listBaseObj for this page, newListBaseObj for
// the next) holds a Startup000142BonusIcon with its menu and ten reward slots, this page's stamps go
// on this page's slots, the fade and the next line are sprites. Not the scene's own data.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Startup000142SceneAsset
{
    public static void Lay(GameObject scene)
    {
        var menu = scene.GetComponent<Startup000142Menu>();
        menu.listIcons = Calendar(menu, "listBaseObj");
        Calendar(menu, "newListBaseObj");
        menu.fade.AddComponent<UI2DSprite>();
        scene.transform.Find("nextBaseLine").gameObject.AddComponent<UISprite>();
    }

    private static GameObject[] Calendar(Startup000142Menu menu, string name)
    {
        var calendar = menu.transform.Find(name).gameObject.AddComponent<Startup000142BonusIcon>();
        var slots = Enumerable.Range(1, 10).Select(i => new GameObject("Icon" + i)).ToArray();
        foreach (var slot in slots)
        {
            slot.transform.SetParent(calendar.transform);
        }
        Set(calendar, "Icons", slots);
        Set(calendar, "menu", menu);
        return slots;
    }

    private static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }
}
