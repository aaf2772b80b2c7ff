// Stand-in for the NGUI user interface library: its widgets and controls with only the members the
// game's scripts call. Nothing is drawn; the values are kept for the host to print. Not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Something drawn: depth, size and colour.</summary>
public class UIWidget : MonoBehaviour
{
    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Color color { get; set; } = Color.white;

    public float alpha
    {
        get { return color.a; }
        set { color = new Color(color.r, color.g, color.b, value); }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    /// <summary>NGUI recomputes what the widget draws; nothing is drawn here.</summary>
    public void Invalidate(bool includeChildren)
    {
    }
}

public class UILabel : UIWidget
{
    public string text { get; set; } = string.Empty;
}

public class UISprite : UIWidget
{
    public string spriteName { get; set; }
}

public class UI2DSprite : UIWidget
{
    public Sprite sprite2D { get; set; }
}

public class UIPanel : MonoBehaviour
{
    public int depth { get; set; }
    public float alpha { get; set; } = 1f;

    /// <summary>NGUI rebuilds the panel's draw calls; nothing is drawn here.</summary>
    public void SetDirty()
    {
    }
}

/// <summary>Lays its children out in cells.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
}

/// <summary>A button: a press runs its onClick delegates when it is enabled.</summary>
public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public bool isEnabled = true;
    /// <summary>The object the button tints when pressed; null for none.</summary>
    public GameObject tweenTarget;
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public string value { get; set; } = string.Empty;

    /// <summary>Shows the value in the input's label.</summary>
    public void UpdateLabel()
    {
        if (label != null)
        {
            label.text = value;
        }
    }
}

public class UISlider : MonoBehaviour
{
    public float value = 1f;
}

/// <summary>
/// A handler: a callback, or a target and the name of its method, called by reflection as NGUI does.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback callback;
    private readonly MonoBehaviour target;
    private readonly string methodName;

    public EventDelegate(Callback call)
    {
        callback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    public void Execute()
    {
        if (callback != null)
        {
            callback();
            return;
        }
        var method = target.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
        var result = method.Invoke(target, null);
        if (result is System.Collections.IEnumerator)
        {
            target.StartCoroutine((System.Collections.IEnumerator)result);
        }
    }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var d in list.ToArray())
        {
            d.Execute();
        }
    }

    public static void Add(List<EventDelegate> list, Callback callback)
    {
        list.Add(new EventDelegate(callback));
    }

    /// <summary>Replaces the list's handlers by this one.</summary>
    public static void Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        Add(list, callback);
    }
}
