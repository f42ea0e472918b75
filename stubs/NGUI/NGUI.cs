// Stand-in for the NGUI widgets the game's screens use: only the members they call. Nothing is
// drawn; clicks come from EngineLoop.Click, which calls OnClick on the object's behaviours.
// Not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISpriteData
{
    public int width;
    public int height;
}

public class UISprite : UIWidget
{
    public string spriteName;

    /// <summary>
    /// The art is missing: every sprite is a blank 100 by 100.
    /// </summary>
    public UISpriteData GetAtlasSprite()
    {
        return new UISpriteData { width = 100, height = 100 };
    }
}

/// <summary>
/// Its value stays between 0 and 1, as NGUI's does.
/// </summary>
public class UISlider : MonoBehaviour
{
    float current;

    public float value
    {
        get { return current; }
        set { current = System.Math.Clamp(value, 0f, 1f); }
    }
}

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback callback;

    EventDelegate(Callback callback)
    {
        this.callback = callback;
    }

    public static void Add(List<EventDelegate> list, Callback callback)
    {
        list.Add(new EventDelegate(callback));
    }

    public static void Remove(List<EventDelegate> list, Callback callback)
    {
        list.RemoveAll(d => d.callback == callback);
    }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray())
        {
            d.callback();
        }
    }
}

/// <summary>
/// A click flips it; a changed value runs onChange.
/// </summary>
public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool state;

    public bool value
    {
        get { return state; }
        set
        {
            if (state == value)
            {
                return;
            }
            state = value;
            EventDelegate.Execute(onChange);
        }
    }

    void OnClick()
    {
        value = !value;
    }
}

/// <summary>
/// Tweens do not animate here: a headless run has nothing to draw.
/// </summary>
public class TweenScale : MonoBehaviour
{
    public void ResetToBeginning()
    {
    }
}

public class TweenAlpha : MonoBehaviour
{
    public void ResetToBeginning()
    {
    }
}
