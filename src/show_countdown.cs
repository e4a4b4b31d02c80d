/*
 * Each frame, rewrites the label with the localized ENERGY_ORWAIT text followed by
 * Stuff.formatted_timewait.
 */
using System;
using UnityEngine;

[Serializable]
public class show_countdown : MonoBehaviour
{
    public UILabel label;

    public virtual void Update () {
        label.text = Language.Get("ENERGY_ORWAIT") + "  " + Stuff.formatted_timewait;
    }

    public virtual void Main() {
    }
}
