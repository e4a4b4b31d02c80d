/*
 * Quits the application once both can_exit_safely and exitbutton_pushed are set, checking every
 * 0.2 s. ShutDown runs only once, guarded by shutdown_started. It fades the volume of an object
 * named MusicPlayer, if one exists, to 0 over 1.2 s and hides the dialog buttons and label. The
 * blue background is hidden 0.2 s later, and Application.Quit follows after another 1.3 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class exit_control : MonoBehaviour
{
	public bool shutdown_started;
	public GameObject button_exit;
	public GameObject button_no;
	public GameObject button_other;
	public GameObject label_reallyexit;
	public GameObject background_blue;
	public GameObject music_player;

	public virtual void Start()
	{
		if (GameObject.Find("MusicPlayer"))
			music_player = GameObject.Find("MusicPlayer");
		InvokeRepeating("FreqInvoke", 0.3f, 0.2f);
	}

	public virtual void FreqInvoke()
	{
		if (Stuff.can_exit_safely && Stuff.exitbutton_pushed && !shutdown_started)
		{
			shutdown_started = true;
			StartCoroutine(ShutDown());
		}
	}

	public virtual IEnumerator ShutDown()
	{
		if (music_player)
			iTween.AudioTo(this.music_player, 0f, 1f, 1.2f);
		button_exit.SetActive(false);
		button_no.SetActive(false);
		button_other.SetActive(false);
		label_reallyexit.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		background_blue.SetActive(false);
		yield return new WaitForSeconds(1.3f);
		Application.Quit();
	}
}
