/*
 * Hides the assigned gift panel when the attached widget is clicked, such as after a daily gift.
 */
using System;
using UnityEngine;

[Serializable]
public class button_close_Gifts : MonoBehaviour
{
    public GameObject gift_panel;

    public virtual void OnClick () {
        gift_panel.SetActive(false);
    }

    public virtual void Main() {
    }
}
