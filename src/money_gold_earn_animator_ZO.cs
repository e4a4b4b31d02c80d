/*
 * Flashes an earn effect: it enables the colour tween, plays the background animation and the
 * sound unless already playing, then disables the tween after one second. It must be started as a
 * coroutine.
 */
using System;
using UnityEngine;

[Serializable]
public class money_gold_earn_animator_ZO : MonoBehaviour
{
    public GameObject money_background;
    public TweenColor colorflash;

    public virtual System.Collections.IEnumerator PlayChaChing() {
        colorflash.enabled = true;
        money_background.animation.Play();
        if (!audio.isPlaying)
            audio.Play();
        yield return new WaitForSeconds(1);
        colorflash.enabled = false;
    }

    public virtual void Main() {
    }
}
