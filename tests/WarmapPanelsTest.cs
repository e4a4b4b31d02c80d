/*
 * Checks the war map's start-up and per-frame panel scripts against static Stuff flags, screen and
 * network state. The checks run either right after Build or after EngineHost.Run advances time.
 * Paths are built with Obj and Add, so scripts that look objects up by name can find them. The
 * tests cover start-up state and layout, polling scripts that react to flags and panel positions,
 * the timed exit sequence, and click handlers that change Stuff or move panels.
 */
using UnityEngine;
using Xunit;

public class WarmapPanelsTest : SceneTest
{
	/// <summary>Stands in for the video-ad SDK object the war map finds as "Supersonic".</summary>
	class VideoSdk : MonoBehaviour { public int inits; void InitVideo() => inits++; }

	/// <summary>
	/// Path prefix of the button panel and top bar, shared by the polling and click tests.
	/// </summary>
	const string Root = "UI_Root/Camera/Anchor/Window_Root/";

	[Fact]
	public void WarmapStartSetsStateAndLayout()
	{
		(Screen.width, Screen.height, Time.timeScale) = (1024, 768, 0);
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Stuff.restart_currentmission = Stuff.video_revive = true;
		Stuff.selected_house_ad = 2;
		TagMan.current_version = 2;
		// TagMan.current_version is static, so the finally block puts it back to 1 and later tests
		// don't inherit 2.
		try
		{
			var tex = new[] { new Texture2D(1, 1), new Texture2D(1, 1), new Texture2D(1, 1) };
			house_ad ad = null;
			Camera cam = null;
			Build(() =>
			{
				Obj("Supersonic", typeof(VideoSdk));
				Obj("_SuperSpawner");
				Obj("INIT", typeof(warmap_init));
				Obj("NGUI_root/Camera", typeof(Camera), typeof(ipad_detector_ingame));
				Add<ipad_detector_warmap>("UI_Root/Camera").gui_cam = cam = Add<Camera>("UI_Root/Camera");
				ad = Add<house_ad>("Ads");
				(ad.textures, ad.panel_ad_texture, ad.exit_ad_texture) = (tex, Add<UITexture>("Ads/panel"), Add<UITexture>("Ads/exit"));
				(ad.panel_ad_object, ad.exit_ad_object) = (ad.panel_ad_texture.transform, ad.exit_ad_texture.transform);
				Obj("Panel_update", typeof(check_version_js));
			});
			// These asserts run straight after Build with no Run. They expect start-up to restore
			// the time scale from 0, record the reachability name, clear the restart and revive
			// flags, remove _SuperSpawner, and call InitVideo once.
			Assert.Equal((1f, true, "ReachableViaCarrierDataNetwork"), (Time.timeScale, Stuff.warmap_loaded, Stuff.netVerified));
			Assert.False(Stuff.restart_currentmission || Stuff.video_revive || GameObject.Find("_SuperSpawner"));
			var sdk = GameObject.Find("Supersonic").GetComponent<VideoSdk>();
			Assert.Equal(1, sdk.inits);

			EngineHost.Run(1.1f);
			// With the screen at 1024 × 768, the test expects these two camera sizes after 1.1 s.
			Assert.Equal((1.15f, 1.24f), (GameObject.Find("NGUI_root/Camera").GetComponent<Camera>().orthographicSize, cam.orthographicSize));
			// With selected_house_ad at 2, the panel takes texture 2 and the exit takes texture 0.
			Assert.Equal((tex[2], "zombieobjective", tex[0], "deadinthebox"), (ad.panel_ad_texture.mainTexture, Stuff.housead_panel, ad.exit_ad_texture.mainTexture, Stuff.housead_exit));
			Assert.Equal((new Vector3(1280, 640, 1), new Vector3(577, 288, 1)), (ad.panel_ad_object.localScale, ad.exit_ad_object.localScale));
			Assert.Equal(new Vector3(0, 0, -10), GameObject.Find("Panel_update").transform.localPosition);

			// offline: no video set-up; the network name follows a resume
			Application.internetReachability = NetworkReachability.NotReachable;
			// A second warmap_init started while offline must not call InitVideo again, so the
			// count stays at 1.
			Add<warmap_init>("INIT2");
			Assert.Equal(1, sdk.inits);
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			// Resuming re-reads reachability, so netVerified follows the change made just before
			// it.
			EngineHost.ApplicationPause(false);
			Assert.Equal("ReachableViaLocalAreaNetwork", Stuff.netVerified);
		}
		finally { TagMan.current_version = 1; }
	}

	[Fact]
	public void PollersFollowTheState()
	{
		Stuff.cloud_sync_notice = true;
		Stuff.formatted_timewait = "04:59";
		Transform buttons = null, blocker = null;
		GameObject debugButton = null, loading = null, label = null;
		cloudsync_notice cloud = null;
		googleplay_signin gp = null;
		exit_control exit = null;
		Build(() =>
		{
			buttons = Obj(Root + "Panel_buttons").transform;
			cloud = Add<cloudsync_notice>("Cloud");
			(cloud.cloudsync_button, cloud.cloudsync_label, cloud.cloudsync_sprite) = (Obj(Root + "Panel_top_bar/Button_cloudsync_notice"), Add<UILabel>("Cloud/label"), Add<UISprite>("Cloud/sprite"));
			debugButton = Obj("Debugs", typeof(debug_showdebugs_button));
			(label = Obj("Map/icon/label")).SetActive(false);
			Obj("Map/icon", typeof(Animation)).AddComponent<hide_mapicons>().label = label;
			gp = Add<googleplay_signin>("GP");
			(gp.buttontext, gp.message, gp.leaderboardtext, gp.cloudtext, gp.button_leaderboard) = (Add<UILabel>("GP/a"), Add<UILabel>("GP/b"), Add<UILabel>("GP/c"), Add<UILabel>("GP/d"), Obj("GP/leaderboard"));
			Add<loading_symbol>("Loading").loading_object = loading = Obj("Loading/symbol");
			Add<show_countdown>("Energy").label = Add<UILabel>("Energy/label");
			(blocker = Obj("Blocker", typeof(blocker_reset_timer)).transform).localPosition = new Vector3(-2000, 0, -40);
			Obj("MusicPlayer", typeof(AudioSource));
			exit = ExitPanel();
		});
		// One frame first, so the scripts start before IAP_in_progress is set.
		EngineHost.Frame();
		Stuff.IAP_in_progress = true;
		// While a purchase is in progress, the loading symbol shows and the debug and leaderboard
		// buttons stay hidden.
		EngineHost.Run(0.5f);
		Assert.Equal(("Cloud Save...", "games_savedgames_green"), (cloud.cloudsync_label.text, cloud.cloudsync_sprite.spriteName));
		Assert.True(cloud.cloudsync_button.activeSelf && loading.activeSelf);
		Assert.False(debugButton.activeSelf || gp.button_leaderboard.activeSelf);
		Assert.Equal(("Sign In", "Leaderboards - OFF", "Cloud Save - OFF"), (gp.buttontext.text, gp.leaderboardtext.text, gp.cloudtext.text));
		Assert.Equal("Refill your energy or wait  04:59", GameObject.Find("Energy/label").GetComponent<UILabel>().text);

		// the button panel back in place: the map icons still wait for the cloud notice to go
		buttons.localPosition = new Vector3(-650, 0, 0);
		Stuff.IAP_in_progress = false;
		Stuff.GPGS_loggedin = true;
		// The blocker is still in place after 1 s and back at x -2000 after 0.3 s more, which
		// bounds its reset delay.
		blocker.localPosition = new Vector3(0, 0, -40);
		EngineHost.Run(1);
		Assert.True(debugButton.activeSelf && gp.button_leaderboard.activeSelf);
		Assert.False(loading.activeSelf || label.activeSelf);
		Assert.Equal(("Sign Out", "Cloud Save - ON"), (gp.buttontext.text, gp.cloudtext.text));
		Assert.Equal(new Vector3(0, 0, -40), blocker.localPosition);
		EngineHost.Run(0.3f);
		Assert.Equal(new Vector3(-2000, 0, -40), blocker.localPosition);

		// Once the cloud notice hides, the label shows and icon_grow plays. Moving the buttons
		// away reverses both.
		EngineHost.Run(9);
		Assert.False(cloud.cloudsync_button.activeSelf);
		Assert.True(label.activeSelf);
		Assert.Equal("icon_grow", GameObject.Find("Map/icon").animation.playing);
		buttons.localPosition = Vector3.zero;
		EngineHost.Run(0.3f);
		Assert.False(label.activeSelf);
		Assert.Equal("icon_shrink", GameObject.Find("Map/icon").animation.playing);

		Stuff.can_exit_safely = Stuff.exitbutton_pushed = true;
		// At 1.45 s the panel is hidden and the music muted but no quit has been requested yet. By
		// 1.75 s it has.
		EngineHost.Run(1.45f);
		Assert.False(exit.button_exit.activeSelf || exit.button_no.activeSelf || exit.button_other.activeSelf || exit.label_reallyexit.activeSelf || exit.background_blue.activeSelf || EngineHost.quitRequested);
		Assert.Equal(0f, GameObject.Find("MusicPlayer").audio.volume);
		EngineHost.Run(0.3f);
		Assert.True(EngineHost.quitRequested);
	}

	/// <summary>
	/// Builds an exit_control with its five objects as children of Exit. Callers use it inside a
	/// Build callback.
	/// </summary>
	static exit_control ExitPanel()
	{
		var exit = Add<exit_control>("Exit");
		(exit.button_exit, exit.button_no, exit.button_other, exit.label_reallyexit, exit.background_blue) = (Obj("Exit/yes"), Obj("Exit/no"), Obj("Exit/other"), Obj("Exit/label"), Obj("Exit/bg"));
		return exit;
	}

	[Fact]
	public void ExitWithNoMusicPlayerStillHidesThePanelAndQuits()
	{
		exit_control exit = null;
		// No MusicPlayer exists here, so the exit sequence must still finish within 2 s.
		Build(() => exit = ExitPanel());
		Stuff.can_exit_safely = Stuff.exitbutton_pushed = true;
		EngineHost.Run(2);
		Assert.True(EngineHost.quitRequested && !exit.background_blue.activeSelf);
	}

	[Fact]
	public void ClickDrivenPanels()
	{
		// equip[11] starts at 9, so the debug click is expected to leave 8 there and 8 × 31 = 248
		// in equip[31].
		Stuff.equip[11] = 9;
		Stuff.GPGS_initialized = Stuff.startup_cloud_checked = true;
		facebook_button_open fb = null;
		Build(() =>
		{
			// The button panel is placed at x -650 before the clicks.
			Obj(Root + "Panel_buttons").transform.localPosition = new Vector3(-650, 0, 0);
			Obj("Debugs", typeof(debug_showdebugs_button));
			Add<googleplay_signin>("GP").message = Add<UILabel>("GP/message");
			fb = Add<facebook_button_open>("FB");
			(fb.facebook_panel, fb.earn_amnt) = (Obj("Panel_facebook").transform, Add<UILabel>("FB/amount"));
			Add<facebook_closepanel>("Panel_facebook/close").facebook_panel = fb.facebook_panel;
			Obj("Update", typeof(button_updateversion));
		});
		// One frame lets the scripts start before clicks, so the social-panel label already reads
		// 5.
		EngineHost.Frame();
		void Click(string path) => EngineHost.Click(GameObject.Find(path));

		Click("Debugs");
		Assert.Equal((8, 8 * 31, true, 9861, 2000), (Stuff.equip[11], Stuff.equip[31], Stuff.just_played_mission, Stuff.equip[1], Stuff.mg_player_array[0]));

		// With GPGS_initialized set, the click shows the waiting message and clears
		// startup_cloud_checked.
		Click("GP");
		Assert.Equal(("...", false), (GameObject.Find("GP/message").GetComponent<UILabel>().text, Stuff.startup_cloud_checked));

		Assert.Equal("5", fb.earn_amnt.text);
		Click("FB");
		Assert.Equal(new Vector3(0, 0, -20), fb.facebook_panel.localPosition);
		Click("Panel_facebook/close");
		Assert.Equal(new Vector3(3200, -1500, -20), fb.facebook_panel.localPosition);
		// After this value is stored in slot 2, the same click opens the panel at a different spot
		// and records exactly one opened URL.
		Stuff.mg_bin_array[2] = 6527314;
		Click("FB");
		Assert.Equal(new Vector3(3300, -1700, -20), fb.facebook_panel.localPosition);
		Assert.Equal("http://www.facebook.com/enemystrike2", Assert.Single(EngineHost.openedURLs));

		// The update button both requests a quit and opens the store page.
		Click("Update");
		Assert.True(EngineHost.quitRequested);
		Assert.Contains("https://play.google.com/store/apps/details?id=YOUR_APP_ID", EngineHost.openedURLs);
	}
}
