// Stand-in for the NGUI library's tweens: a tween moves its value from one end to the other over its
// duration on the engine stand-in's clock. Not NGUI's code.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float delay;
    public int tweenGroup;

    private float factor;
    private float direction = 1f;
    private float elapsed;

    /// <summary>Plays towards the "to" end.</summary>
    public void PlayForward()
    {
        direction = 1f;
        elapsed = 0f;
        enabled = true;
    }

    public void PlayReverse()
    {
        direction = -1f;
        elapsed = 0f;
        enabled = true;
    }

    /// <summary>Plays towards the "to" end when forward, else towards the "from" end.</summary>
    public void Play(bool forward)
    {
        if (forward)
        {
            PlayForward();
        }
        else
        {
            PlayReverse();
        }
    }

    /// <summary>Goes back to the "from" end.</summary>
    public void ResetToBeginning()
    {
        factor = 0f;
        Apply(0f);
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay)
        {
            return;
        }
        factor = Mathf.Clamp01(factor + direction * Time.deltaTime / Mathf.Abs(duration <= 0f ? 1e-6f : duration));
        Apply(factor);
        if (factor == 0f || factor == 1f)
        {
            enabled = false;
        }
    }

    protected abstract void Apply(float f);
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Apply(float f)
    {
        var widget = GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.alpha = Mathf.Lerp(from, to, f);
        }
    }

    /// <summary>Fades the object's widget from its alpha now to the given one.</summary>
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
        var widget = go.GetComponent<UIWidget>();
        tween.from = widget != null ? widget.alpha : 1f;
        tween.to = alpha;
        tween.duration = duration;
        tween.ResetToBeginning();
        tween.PlayForward();
        return tween;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Apply(float f)
    {
        transform.localPosition = from + (to - from) * f;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Apply(float f)
    {
        transform.localScale = from + (to - from) * f;
    }
}
