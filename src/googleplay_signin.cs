/*
 * Keeps the Google Play settings texts matched to the sign-in state, refreshing every 0.2 s. While
 * GPGS_loggedin is false, FreqInvoke shows the sign-in text and message, hides the leaderboard
 * button and marks both features OFF. Once it is true, it shows the sign-out text, clears the
 * message, shows the leaderboard button and marks cloud sync ON.
 */
using System;
using UnityEngine;

[Serializable]
public class googleplay_signin : MonoBehaviour
{
	public UILabel buttontext;
	public UILabel message;
	public GameObject button_leaderboard;
	public UILabel leaderboardtext;
	public UILabel cloudtext;

	public virtual void Start() => InvokeRepeating("FreqInvoke", 0.2f, 0.2f);

	public virtual void FreqInvoke()
	{
		if (!Stuff.GPGS_loggedin)
		{
			buttontext.text = Language.Get("GOOGLEPLAY_SIGNIN");
			message.text = Language.Get("GOOGLEPLAY_MESSAGE");
			button_leaderboard.SetActive(false);
			leaderboardtext.text = Language.Get("GOOGLEPLAY_LEADERBOARDS") + " - " + Language.Get("SETTINGS_OFF");
			cloudtext.text = Language.Get("GOOGLEPLAY_CLOUDSYNC") + " - " + Language.Get("SETTINGS_OFF");
		}
		else
		{
			buttontext.text = Language.Get("GOOGLEPLAY_SIGNOUT");
			message.text = string.Empty;
			button_leaderboard.SetActive(true);
			leaderboardtext.text = Language.Get("GOOGLEPLAY_LEADERBOARDS");
			cloudtext.text = Language.Get("GOOGLEPLAY_CLOUDSYNC") + " - " + Language.Get("SETTINGS_ON");
		}
	}

	/// <summary>
	/// A click only shows "..." as the message when the service is initialized. When signed out it
	/// also clears startup_cloud_checked. The click itself never changes GPGS_loggedin; the next
	/// poll shows whatever state is current.
	/// </summary>
	public virtual void OnClick()
	{
		if (Stuff.GPGS_initialized && !Stuff.GPGS_loggedin)
		{
			message.text = "...";
			Stuff.startup_cloud_checked = false;
		}
		if (Stuff.GPGS_initialized && Stuff.GPGS_loggedin)
			message.text = "...";
	}
}
