// Stand-in for the Unity engine's scene assets, which are not written: a scene loads as a blank
// GameObject named after it, holding the scene's own components, with their object fields filled
// as the scene asset would. Not a Unity API.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class SceneLoader
    {
        private static Dictionary<string, Type> scripts;

        /// <summary>
        /// Loads the scene: "guide011_2_1" holds Guide01121Scene and Guide01121Menu (else
        /// Guide01121MenuBase); a name that is itself a script's name (a debug screen) holds that
        /// script. What the fields cannot tell (slots of an array, scripts on child objects, the
        /// scripts of a scene with no class) is laid out by the scene's stand-in asset in
        /// stubs/Scenes, a static class Guide01121SceneAsset with Lay(GameObject scene), if any; a
        /// name with neither loads empty and is logged.
        /// </summary>
        public static GameObject Load(string sceneName)
        {
            var types = ScriptsOf(sceneName);
            var asset = BaseName(sceneName) + "SceneAsset";
            if (types.Length == 0 && Type.GetType(asset) == null)
            {
                Debug.Log("SceneLoader: " + sceneName + " has no scene class in this program; loaded empty");
            }
            var go = Make(sceneName, types);
            Lay(go, asset);
            go.Awaken();
            return go;
        }

        /// <summary>A blank object named after its asset with the given scripts, their fields filled, woken.</summary>
        public static GameObject Build(string name, params Type[] types)
        {
            var go = Make(name, types);
            go.Awaken();
            return go;
        }

        /// <summary>
        /// A prefab asset, made as Build does but kept out of the scene: nothing runs on it and Find
        /// does not see it; Instantiate makes live copies of it. What its scripts' fields cannot tell
        /// is laid out by the stand-in asset of the script it holds, a static class
        /// Guide01141IndicatorAsset with Lay(GameObject prefab), if any.
        /// </summary>
        public static GameObject BuildAsset(string name, params Type[] types)
        {
            var go = Make(name, types);
            foreach (var type in types)
            {
                Lay(go, type.Name + "Asset");
            }
            return AsAsset(go);
        }

        /// <summary>
        /// Takes an object not yet woken out of the scene with its children, as a prefab asset (a
        /// scene's stand-in asset adds children to one made by BuildAsset, then keeps it so).
        /// </summary>
        public static GameObject AsAsset(GameObject go)
        {
            foreach (var t in go.GetComponentsInChildren<Transform>())
            {
                GameObject.live.Remove(t.gameObject);
            }
            return go;
        }

        private static void Lay(GameObject go, string assetName)
        {
            var asset = Type.GetType(assetName);
            if (asset != null)
            {
                asset.GetMethod("Lay").Invoke(null, new object[] { go });
            }
        }

        private static GameObject Make(string name, Type[] types)
        {
            var go = new GameObject(name);
            var components = types.Select(go.AttachComponent).ToArray();
            foreach (var c in components)
            {
                Wire(c, 0);
            }
            return go;
        }

        /// <summary>The script types the named scene holds.</summary>
        public static Type[] ScriptsOf(string sceneName)
        {
            var baseName = BaseName(sceneName);
            var found = new List<Type>();
            var scene = Script(baseName + "Scene");
            if (scene != null)
            {
                found.Add(scene);
            }
            var menu = Script(baseName + "Menu") ?? Script(baseName + "MenuBase");
            if (menu != null)
            {
                found.Add(menu);
            }
            if (found.Count == 0 && Script(sceneName) != null)
            {
                found.Add(Script(sceneName));
            }
            return found.ToArray();
        }

        private static string BaseName(string sceneName)
        {
            return char.ToUpperInvariant(sceneName[0]) + sceneName.Substring(1).Replace("_", "");
        }

        private static Type Script(string name)
        {
            if (scripts == null)
            {
                scripts = new Dictionary<string, Type>();
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    foreach (var t in assembly.GetTypes())
                    {
                        if (typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
                        {
                            scripts[t.Name] = t;
                        }
                    }
                }
            }
            Type type;
            return scripts.TryGetValue(name, out type) ? type : null;
        }

        /// <summary>
        /// Fills the null GameObject and component fields the inspector shows (public or
        /// [SerializeField], not [HideInInspector]): a component the object itself holds is used,
        /// else a child object named after the field is made for it (always for a Transform).
        /// </summary>
        private static void Wire(Component c, int depth)
        {
            for (var type = c.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
            {
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null
                        || f.GetCustomAttribute<NonSerializedAttribute>() != null || f.GetCustomAttribute<HideInInspector>() != null
                        || f.GetValue(c) != null)
                    {
                        continue;
                    }
                    if (f.FieldType == typeof(GameObject))
                    {
                        f.SetValue(c, Child(c, f.Name).gameObject);
                    }
                    else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
                    {
                        var own = c.gameObject.GetComponent(f.FieldType);
                        if (own != null && own != c && f.FieldType != typeof(Transform))
                        {
                            f.SetValue(c, own);
                            continue;
                        }
                        var child = Child(c, f.Name);
                        var part = f.FieldType == typeof(Transform) ? child : child.gameObject.AttachComponent(f.FieldType);
                        f.SetValue(c, part);
                        if (depth < 2)
                        {
                            Wire(part, depth + 1);
                        }
                    }
                }
            }
        }

        private static Transform Child(Component owner, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(owner.transform);
            return child.transform;
        }
    }
}
