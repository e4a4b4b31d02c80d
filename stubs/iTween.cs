// Stand-in for iTween's audio fade (iTween.AudioTo). A plain stand-in, not the library: AudioTo adds
// an iTween component to the target that moves its AudioSource's volume and pitch in a straight line
// to the given ones over `time` seconds, then removes itself. A new AudioTo replaces a running fade.
using UnityEngine;

public class iTween : MonoBehaviour
{
	AudioSource source;
	float fromVolume, toVolume, fromPitch, toPitch, duration, elapsed;

	public static void AudioTo(GameObject target, float volume, float pitch, float time)
	{
		var running = target.GetComponent<iTween>();
		if (running) Destroy(running);
		var fade = target.AddComponent<iTween>();
		fade.source = target.GetComponent<AudioSource>();
		fade.fromVolume = fade.source.volume;
		fade.fromPitch = fade.source.pitch;
		fade.toVolume = volume;
		fade.toPitch = pitch;
		fade.duration = time;
	}

	public void Update()
	{
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp01(elapsed / duration);
		source.volume = Mathf.Lerp(fromVolume, toVolume, t);
		source.pitch = Mathf.Lerp(fromPitch, toPitch, t);
		if (t >= 1) Destroy(this);
	}
}
