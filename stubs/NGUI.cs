// Stand-in for the NGUI widget classes the scripts use (UILabel, UISprite, UISlicedSprite, UIPanel,
// UIAtlas, UITexture, SpringPanel, TweenColor). A plain stand-in, not the library: it only holds the
// values the scripts set and read, so a host or a test can see them. Nothing is drawn.
// NGUI has no namespace, so neither does this file.
using UnityEngine;

/// <summary>Base of the drawn widgets: just a tint, white until set.</summary>
public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);
}

/// <summary>A text widget.</summary>
public class UILabel : UIWidget
{
    public string text = "";
}

/// <summary>A widget showing one named sprite of an atlas.</summary>
public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
}

/// <summary>A nine-sliced sprite; only its colour is used.</summary>
public class UISlicedSprite : UISprite
{
}

/// <summary>A widget showing a whole texture.</summary>
public class UITexture : UIWidget
{
    public Texture mainTexture;
}

/// <summary>An atlas of sprites; only referenced, never read.</summary>
public class UIAtlas : MonoBehaviour
{
}

/// <summary>A panel; its clip rectangle as (centre x, centre y, width, height).</summary>
public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
}

/// <summary>Springs a panel towards a position. A field, because the scripts set target.y alone.</summary>
public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
}

/// <summary>A colour tween; the scripts only switch it on and off (Behaviour.enabled).</summary>
public class TweenColor : MonoBehaviour
{
}
