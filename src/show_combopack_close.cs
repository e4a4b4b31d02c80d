/*
 * On click, moves the combo pack panel to its off-screen position at x = -2000.
 */
using System;
using UnityEngine;

[Serializable]
public class show_combopack_close : MonoBehaviour
{
    public Transform combopack_panel;

    public virtual void OnClick () {
        combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
    }

    public virtual void Main() {
    }
}
