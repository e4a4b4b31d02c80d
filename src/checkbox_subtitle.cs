/*
 * Drives a subtitle checkbox. It keeps Stuff.subtitles_on and Stuff.subtitle_INT in step and shows
 * or hides the tick sprite through its scale. The 0/1 value is stored in PlayerPrefs under
 * "subtitle_INT".
 */
using System;
using UnityEngine;

[Serializable()]
public class checkbox_subtitle : MonoBehaviour
{
    public Transform sprite_on;
    
    public virtual void Start()
    {
        // Without a saved key, the current Stuff.subtitle_INT is kept.
        if (PlayerPrefs.HasKey("subtitle_INT"))
            Stuff.subtitle_INT = PlayerPrefs.GetInt("subtitle_INT");
        RefreshText();
    }
    
    public virtual void OnClick()
    {
        if (Stuff.subtitles_on)
        {
            Stuff.subtitles_on = false;
            Stuff.subtitle_INT = 0;
            // A scale of zero hides the tick, and 33 shows it.
            sprite_on.localScale = new Vector2(0,0);
            PlayerPrefs.SetInt("subtitle_INT", Stuff.subtitle_INT);
        }
        else if (!Stuff.subtitles_on)
        {
            Stuff.subtitles_on = true;
            Stuff.subtitle_INT = 1;
            sprite_on.localScale = new Vector2(33,33);
            PlayerPrefs.SetInt("subtitle_INT", Stuff.subtitle_INT);
        }
    }
    
    public virtual void RefreshText()
    {
        // Values other than 0 or 1 leave both the flag and the sprite unchanged.
        if (Stuff.subtitle_INT == 1)
        {
            Stuff.subtitles_on = true;
            sprite_on.localScale = new Vector2(33,33);
        }

        if (Stuff.subtitle_INT == 0)
        {
            Stuff.subtitles_on = false;
            sprite_on.localScale = new Vector2(0,0);
        }
    }
    
    public virtual void Main()
    {
    }
}
