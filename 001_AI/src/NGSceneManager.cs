using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Changes scenes by name. A scene is loaded the first time it is shown and kept, hidden, when it is
/// left: onInitSceneAsync runs once for it, onStartSceneAsync at every change to it.
/// </summary>
public class NGSceneManager : Singleton<NGSceneManager>
{
    private class SceneEntry
    {
        public string name;
        public object[] args;
    }

    private readonly Dictionary<string, GameObject> scenes = new Dictionary<string, GameObject>();
    private readonly Stack<SceneEntry> sceneStack = new Stack<SceneEntry>();
    private SceneEntry current;
    private int changeCount;

    /// <summary>False from a change until the new scene's onStartSceneAsync has ended.</summary>
    public bool isSceneInitialized { get; private set; }

    /// <summary>The name of the scene shown, or null.</summary>
    public string sceneName
    {
        get { return current == null ? null : current.name; }
    }

    /// <summary>The object of the scene shown, or null.</summary>
    public GameObject sceneObject
    {
        get { return current == null ? null : scenes[current.name]; }
    }

    /// <summary>
    /// Leaves the scene shown (kept on the stack with its arguments when isStack is set) and starts
    /// the named one with the onStartSceneAsync overload whose parameters take the arguments.
    /// </summary>
    public void changeScene(string sceneName, bool isStack = false, params object[] args)
    {
        if (isStack && current != null)
        {
            sceneStack.Push(current);
        }
        StartCoroutine(changeSceneAsync(new SceneEntry { name = sceneName, args = args ?? new object[0] }));
    }

    /// <summary>Returns to the last scene left with isStack, with the same arguments.</summary>
    public void backScene()
    {
        if (sceneStack.Count == 0)
        {
            Debug.LogWarning("NGSceneManager: no scene to go back to");
            return;
        }
        StartCoroutine(changeSceneAsync(sceneStack.Pop()));
    }

    /// <summary>Ends the scene shown and drops it, so the next change to it loads it anew.</summary>
    public void destroyCurrentScene()
    {
        if (current == null)
        {
            return;
        }
        endScene();
        Destroy(scenes[current.name]);
        scenes.Remove(current.name);
        current = null;
    }

    private void endScene()
    {
        var go = scenes[current.name];
        var scene = go.GetComponent<NGSceneBase>();
        if (scene != null)
        {
            scene.onEndScene();
        }
        go.SetActive(false);
    }

    private IEnumerator changeSceneAsync(SceneEntry next)
    {
        int change = ++changeCount;
        isSceneInitialized = false;
        if (current != null)
        {
            endScene();
        }
        GameObject go;
        bool load = !scenes.TryGetValue(next.name, out go) || go == null;
        if (load)
        {
            Application.LoadLevelAdditive(next.name);
            go = GameObject.Find(next.name);
            scenes[next.name] = go;
        }
        else
        {
            go.SetActive(true);
        }
        current = next;
        var scene = go.GetComponent<NGSceneBase>();
        if (scene != null)
        {
            if (load)
            {
                yield return scene.StartCoroutine(scene.onInitSceneAsync());
            }
            var start = startMethod(scene, next.args);
            if (start != null)
            {
                yield return scene.StartCoroutine((IEnumerator)start.Invoke(scene, next.args));
            }
            else if (next.args.Length > 0)
            {
                Debug.LogWarning("NGSceneManager: " + next.name + " has no onStartSceneAsync for its arguments");
            }
        }
        if (change == changeCount)
        {
            isSceneInitialized = true;
        }
    }

    /// <summary>The public onStartSceneAsync whose parameters take the arguments' runtime types.</summary>
    private static MethodInfo startMethod(NGSceneBase scene, object[] args)
    {
        return scene.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .Where(m => m.Name == "onStartSceneAsync")
            .FirstOrDefault(m =>
            {
                var ps = m.GetParameters();
                return ps.Length == args.Length && ps.Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok);
            });
    }
}
