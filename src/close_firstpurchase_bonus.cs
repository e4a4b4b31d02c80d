/*
 * A click moves tapjoy_panel to local position (3000, 800, -45) and sets Stuff.tapjoy_award to
 * zero.
 */
using System;
using UnityEngine;

[Serializable()]
public class close_firstpurchase_bonus : MonoBehaviour
{
    public GameObject tapjoy_panel;

    public virtual void OnClick()
    {
        tapjoy_panel.transform.localPosition = new Vector3(3000,800,-45);
        Stuff.tapjoy_award = 0;
    }
    
    public virtual void Main()
    {
    }
}
