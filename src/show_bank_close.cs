/*
 * On click, parks the bank panel off screen and clears Stuff.bank_shown.
 */
using System;
using UnityEngine;

[Serializable]
public class show_bank_close : MonoBehaviour
{
    public Transform bank_panel;

    public virtual void OnClick () {
        bank_panel.localPosition = new Vector3(1700,900,-20);
        Stuff.bank_shown = false;
    }

    public virtual void Main() {
    }
}
