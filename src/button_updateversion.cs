/*
 * On click, asks the application to quit and then opens the app's store page.
 */
using System;
using UnityEngine;

[Serializable]
public class button_updateversion : MonoBehaviour
{
    public virtual void OnClick () {
        Application.Quit();
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }

    public virtual void Main() {
    }
}
