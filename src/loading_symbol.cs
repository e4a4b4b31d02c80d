/*
 * Shows loading_object while Stuff.IAP_in_progress is set, polling every 0.1 s after a 0.3 s
 * delay. Start clears the flag first.
 */
using System;
using UnityEngine;

[Serializable]
public class loading_symbol : MonoBehaviour
{
    public GameObject loading_object;

    public virtual void Start () {
        Stuff.IAP_in_progress = false;
        InvokeRepeating("FreqInvoke", 0.3f, 0.1f);
    }

    public virtual void FreqInvoke () {
        if(Stuff.IAP_in_progress)
        loading_object.SetActive(true);
        else
        loading_object.SetActive(false);
    }

    public virtual void Main() {
    }
}
