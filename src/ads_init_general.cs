/*
 * On scene start, marks the app as just booted and resets the ad counter to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class ads_init_general : MonoBehaviour
{
    public virtual void Start () {
        Stuff.just_booted_up = true;
        Stuff.show_ad_counter = 0;
    }

    public virtual void Main() {
    }
}
