// Stand-in for iTween's audio fade (iTween.AudioTo). A plain stand-in, not the library: AudioTo adds
// an iTween component to the target that moves the target's AudioSource volume and pitch in a
// straight line from their values at the call to the given ones over `time` seconds (Time.deltaTime
// each Update), then removes itself. A new AudioTo on the same object replaces a running fade.
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    // The running fade of each object, so a new call can stop the older one.
    private static readonly Dictionary<GameObject, iTween> running =
        new Dictionary<GameObject, iTween>(ReferenceEqualityComparer.Instance);

    private AudioSource source;
    private GameObject fadeTarget;
    private float fromVolume, toVolume, fromPitch, toPitch, duration, elapsed;
    private bool done;

    /// <summary>Fades target's AudioSource to volume and pitch over time seconds.</summary>
    public static void AudioTo(GameObject target, float volume, float pitch, float time)
    {
        if (!target) return;
        AudioSource src = target.GetComponent<AudioSource>();
        if (!src) return;

        lock (running)
        {
            iTween old;
            if (running.TryGetValue(target, out old)) old.Finish();
        }

        if (time <= 0f)
        {
            src.volume = volume;
            src.pitch = pitch;
            return;
        }

        iTween fade = target.AddComponent<iTween>();
        fade.fadeTarget = target;
        fade.source = src;
        fade.fromVolume = src.volume;
        fade.fromPitch = src.pitch;
        fade.toVolume = volume;
        fade.toPitch = pitch;
        fade.duration = time;
        fade.elapsed = 0f;
        lock (running) running[target] = fade;
    }

    public void Update()
    {
        if (done) return;
        if (!source) { Finish(); return; }
        elapsed += Time.deltaTime;
        float t = elapsed >= duration ? 1f : elapsed / duration;
        source.volume = fromVolume + (toVolume - fromVolume) * t;
        source.pitch = fromPitch + (toPitch - fromPitch) * t;
        if (t >= 1f) Finish();
    }

    // Stops this fade for good and removes the component.
    private void Finish()
    {
        if (done) return;
        done = true;
        lock (running)
        {
            iTween current;
            if ((object)fadeTarget != null && running.TryGetValue(fadeTarget, out current) && ReferenceEquals(current, this))
                running.Remove(fadeTarget);
        }
        Destroy(this);
    }
}
