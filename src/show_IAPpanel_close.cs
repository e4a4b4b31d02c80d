/*
 * On click, moves the IAP panel off screen to a fixed parking position.
 */
using System;
using UnityEngine;

[Serializable]
public class show_IAPpanel_close : MonoBehaviour
{
    public Transform IAP_panel;

    public virtual void OnClick () {
        IAP_panel.localPosition = new Vector3(1700,-1800,-20);
    }

    public virtual void Main() {
    }
}
