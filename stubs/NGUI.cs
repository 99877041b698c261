// Stand-in for NGUI, the game's UI kit, which can't be had here: the widgets, tweens and helpers the
// game calls, each doing its work in the plainest way on the engine's stand-in.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;

    public float fillAmount = 1f;
}

public class UILabel : UIWidget
{
    public string text;
}

public class UISprite : UIWidget
{
    public string spriteName;

    /// <summary>
    /// Sizes the sprite to its art; there is no atlas to size from here.
    /// </summary>
    public void MakePixelPerfect()
    {
    }
}

/// <summary>
/// Advances each frame by Time.deltaTime over its duration, then stops.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    private float elapsed;

    private void Update()
    {
        elapsed += Time.deltaTime;
        float factor = duration > 0f ? Math.Min(elapsed / duration, 1f) : 1f;
        Sample(factor);

        if (factor >= 1f)
        {
            enabled = false;
        }
    }

    protected abstract void Sample(float factor);

    public void ResetToBeginning()
    {
        elapsed = 0f;
        Sample(0f);
    }

    public void PlayForward()
    {
        enabled = true;
    }

    /// <summary>
    /// The tween of that type on the object, added when it has none, started again.
    /// </summary>
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();

        if (tween == null)
        {
            tween = go.AddComponent<T>();
        }

        tween.duration = duration;
        tween.elapsed = 0f;
        tween.enabled = true;
        return tween;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;

    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.position = Vector3.Lerp(from, to, factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var tween = Begin<TweenPosition>(go, duration);
        tween.from = go.transform.position;
        tween.to = pos;
        return tween;
    }

    /// <summary>
    /// The stand-in's transform has one position, so world space and local space are the same.
    /// </summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        return Begin(go, duration, pos);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;

    public Vector3 to = Vector3.one;

    protected override void Sample(float factor)
    {
        transform.localScale = Vector3.Lerp(from, to, factor);
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var tween = Begin<TweenScale>(go, duration);
        tween.from = go.transform.localScale;
        tween.to = scale;
        return tween;
    }
}

public class TweenFill : UITweener
{
    public float from = 1f;

    public float to = 1f;

    protected override void Sample(float factor)
    {
        GetComponent<UITexture>().fillAmount = from + (to - from) * factor;
    }

    public static TweenFill Begin(GameObject go, float duration, float fill)
    {
        var tween = Begin<TweenFill>(go, duration);
        tween.from = go.GetComponent<UITexture>().fillAmount;
        tween.to = fill;
        return tween;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;

    public Color to = Color.white;

    protected override void Sample(float factor)
    {
        GetComponent<UIWidget>().color = Color.Lerp(from, to, factor);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;

    public float to = 1f;

    protected override void Sample(float factor)
    {
        var widget = GetComponent<UIWidget>();
        widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, from + (to - from) * factor);
    }
}

public class UIProgressBar : MonoBehaviour
{
    /// <summary>
    /// The bar whose value has just changed, as its change callbacks read it.
    /// </summary>
    public static UIProgressBar current;

    public float value;
}

public class UIWrapContent : MonoBehaviour
{
}

public class Spin : MonoBehaviour
{
}

public static class NGUITools
{
    private static readonly System.Random random = new System.Random();

    /// <summary>
    /// A whole number from min to max, both ends included.
    /// </summary>
    public static int RandomRange(int min, int max)
    {
        return random.Next(min, max + 1);
    }
}
