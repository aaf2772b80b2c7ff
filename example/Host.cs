// The host's part of the engine stand-in: starts the game, loads scenes, presses buttons and shows
// the screen as text, as Unity and a player would.
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Starts the game server stand-in, once per process, and points the game's setting at it; puts
    /// the spreadsheet program's stand-in (excel/excel.exe here) on the PATH.
    /// </summary>
    static Host()
    {
        System.Environment.SetEnvironmentVariable("GAME_SERVER_URL", GameServer.Start());
        var excel = System.IO.Path.Combine(System.AppContext.BaseDirectory, "excel");
        System.Environment.SetEnvironmentVariable("PATH", excel + System.IO.Path.PathSeparator + System.Environment.GetEnvironmentVariable("PATH"));
    }

    /// <summary>A new run: the game's start, to its end, and the first screen's frames, as a player sees it.</summary>
    public static void Start()
    {
        Engine.Reset();
        GameStart.Boot();
        Engine.RunUntil(() => GameStart.isStarted);
        Settle();
    }

    /// <summary>
    /// Changes to the scene, a scene name or a debug screen's class name, and settles. A debug
    /// screen that is no NGSceneBase is a Unity scene of its own, opened beside the managers as
    /// Unity opens it: the screen shown is dropped, and NGSceneManager does not hold the debug screen.
    /// </summary>
    public static void Open(string scene, params object[] args)
    {
        var scripts = SceneLoader.ScriptsOf(scene);
        if (scripts.Length == 1 && scripts[0].Name == scene && !typeof(NGSceneBase).IsAssignableFrom(scripts[0]))
        {
            Singleton<NGSceneManager>.GetInstance().destroyCurrentScene();
            Application.LoadLevelAdditive(scene);
        }
        else
        {
            Singleton<NGSceneManager>.GetInstance().changeScene(scene, false, args);
        }
        Settle();
    }

    /// <summary>
    /// A scene argument written "Table=id" (UnitUnit=1001, GearGear=112): that master data row, as
    /// the screen that opens the scene passes it; null when the text is none.
    /// </summary>
    public static object SceneArgument(string text)
    {
        var parts = text.Split('=');
        var table = parts.Length == 2 ? typeof(MasterData).GetProperty(parts[0]) : null;
        var rows = table == null ? null : table.GetValue(null) as IDictionary;
        int id;
        return rows != null && int.TryParse(parts[1], out id) ? rows[id] : null;
    }

    /// <summary>
    /// "text=..." types into the next IMGUI text field; any other name presses the NGUI button of
    /// that name, else calls the scene's handler of that name as a button would, else clicks the
    /// IMGUI button with that text. Then settles.
    /// </summary>
    public static void Press(string action)
    {
        if (action.StartsWith("text="))
        {
            GUI.Type(action.Substring(5));
        }
        else if (!PressButton(action) && !CallHandler(action))
        {
            GUI.Click(action);
        }
        Settle();
    }

    /// <summary>Runs frames until the scene is up and queued input is taken, then a little more.</summary>
    public static void Settle(int frames = 60)
    {
        Engine.RunUntil(() => Singleton<NGSceneManager>.GetInstance().isSceneInitialized && GUI.Pending == 0);
        Engine.Run(frames);
    }

    private static bool PressButton(string name)
    {
        var button = Object.FindObjectsOfType<UIButton>().FirstOrDefault(b => b.name == name && b.isEnabled && b.onClick.Count > 0);
        if (button == null)
        {
            return false;
        }
        EventDelegate.Execute(button.onClick);
        return true;
    }

    private static bool CallHandler(string name)
    {
        var scene = Singleton<NGSceneManager>.GetInstance().sceneObject;
        var behaviours = scene == null ? new MonoBehaviour[0] : scene.GetComponentsInChildren<MonoBehaviour>(false);
        foreach (var b in behaviours.Concat(Object.FindObjectsOfType<MonoBehaviour>()))
        {
            var method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method == null)
            {
                continue;
            }
            var result = method.Invoke(b, null);
            if (result is IEnumerator)
            {
                b.StartCoroutine((IEnumerator)result);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// The screen as text: the active objects as a tree, each label with its text, then the IMGUI
    /// controls of the last frame.
    /// </summary>
    public static string Screen()
    {
        var text = new StringBuilder();
        text.AppendLine("== scene " + Singleton<NGSceneManager>.GetInstance().sceneName + " ==");
        foreach (var root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
        {
            Tree(root, 0, text);
        }
        if (GUI.Drawn.Count > 0)
        {
            text.AppendLine("-- IMGUI --");
            GUI.Drawn.ForEach(line => text.AppendLine(line));
        }
        return text.ToString();
    }

    private static void Tree(Transform t, int depth, StringBuilder text)
    {
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        var label = t.GetComponent<UILabel>();
        text.Append(' ', depth * 2).Append(t.name);
        if (label != null)
        {
            text.Append(": \"").Append(label.text.Replace("\n", "\\n")).Append('"');
        }
        text.AppendLine();
        foreach (Transform child in t)
        {
            Tree(child, depth + 1, text);
        }
    }
}
