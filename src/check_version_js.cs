/*
 * Shows this object as an update prompt when TagMan.current_version is greater than
 * TagMan.this_version; otherwise parks it off screen at x = 2000. The comparison runs once, one
 * second after start.
 */
using System;
using UnityEngine;

[Serializable]
public class check_version_js : MonoBehaviour
{
    public GameObject panel_update;

    public virtual void Start () {
        // The panel is always this object itself, replacing any inspector value.
        panel_update = gameObject;
        StartCoroutine(CheckforUpdates());
    }

    public virtual void CheckTagMan () {
    }

    public virtual System.Collections.IEnumerator CheckforUpdates() {
        yield return new WaitForSeconds(1);
        if(TagMan.current_version>TagMan.this_version)
        {
            panel_update.transform.localPosition = new Vector3(0,0,-10);
        }
        else
        {
            panel_update.transform.localPosition = new Vector3(2000,0,-10);
        }
    }

    public virtual void Main() {
    }
}
