/*
 * Tests Video_control_OLD in a built scene by wiring its objects with BuildPanel, setting static
 * Stuff and network state, advancing time with EngineHost.Run, and then checking the component's
 * objects. One test finishes an ad and checks the prize. The other checks the connectivity and
 * view-count rules.
 */
using UnityEngine;
using Xunit;

public class VideoAdTest : SceneTest
{
	Video_control_OLD video;

	void BuildPanel() => Build(() =>
	{
		video = Obj("V", typeof(AudioSource)).AddComponent<Video_control_OLD>();
		video.audio.clip = Clip("chaching", 1);
		video.video_ad_panel = Obj("R");
		video.vungle_button = Obj("V/Button_vungle");
		video.group_ON = Obj("V/group_ON");
		video.group_OFF = Obj("V/group_OFF");
		// group_OFF starts hidden, so the offline test can tell that the component is the one that
		// shows it.
		video.group_OFF.SetActive(false);
		video.equip_sprite_obj = Obj("R/equip", typeof(UISprite));
		video.currency_sprite_obj = Obj("R/currency", typeof(UISprite));
		video.equip_sprite = video.equip_sprite_obj.GetComponent<UISprite>();
		video.currency_sprite = video.currency_sprite_obj.GetComponent<UISprite>();
		video.amount_label = Add<UILabel>("R/amount");
		video.no_video_descrip = Add<UILabel>("V/group_OFF/descrip");
	});

	[Fact]
	public void FinishedAdAddsOnePrizeAndShowsIt()
	{
		Random.InitState(7);
		BuildPanel();
		EngineHost.Run(1);
		Assert.True(video.vungle_button.activeSelf);
		// A step of 2 with the started flag set stands for a finished ad. The asserts then expect
		// step 4, one counted view and the flag cleared.
		Stuff.vungle_step = 2;
		Stuff.video_ad_started = true;
		EngineHost.Run(0.1f);
		Assert.Equal((4, 1, false), (Stuff.vungle_step, Stuff.ad_view_count, Stuff.video_ad_started));
		Assert.Equal(new Vector3(0, 0, -45), video.video_ad_panel.transform.localPosition);
		Assert.True(video.audio.isPlaying);

		// Each count is recovered by removing an offset and dividing by a multiplier. For example,
		// slot 5 holding 15987 + 7 × 75 = 16512 gives a money count of 75.
		int money = (Stuff.mg_bin_array[5] - 15987) / 7, gold = (Stuff.mg_bin_array[10] - 2763) / 13, equips = 0;
		foreach (int i in new[] { 3, 4, 5, 6, 7, 8, 9, 10 })
		{
			equips += Stuff.equip[i];
			// Each equipment count is mirrored at index 20 + i, scaled by that index. One item at
			// index 3 must show as 23 at index 23.
			Assert.Equal(Stuff.equip[i] * (20 + i), Stuff.equip[20 + i]);
		}
		Assert.Equal((money + 1283) * 9, Stuff.mg_bin_array[4]);
		Assert.Equal((gold + 1457) * 6, Stuff.mg_bin_array[7]);
		// Exactly one prize kind may be awarded, and the visible sprites decide which branch must
		// hold.
		if (video.equip_sprite_obj.activeSelf && !video.currency_sprite_obj.activeSelf)
			Assert.Equal((1, 0, 0, ""), (equips, gold, money, video.amount_label.text));
		else if (video.currency_sprite.spriteName == "gold_bars_icon_A")
			Assert.Equal((0, 1, 0, "1"), (equips, gold, money, video.amount_label.text));
		else
			Assert.Equal((0, 0, 75, "75", "money_icon_A"), (equips, gold, money, video.amount_label.text, video.currency_sprite.spriteName));
	}

	[Fact]
	public void OfflineOrTwoViewsTurnTheButtonOff()
	{
		BuildPanel();
		Application.internetReachability = NetworkReachability.NotReachable;
		EngineHost.Run(0.2f);
		Assert.Equal("Error!\nNo internet connection. Please check your network and try again.", video.no_video_descrip.text);
		Assert.False(video.vungle_button.activeSelf || video.group_ON.activeSelf);
		Assert.True(video.group_OFF.activeSelf);

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		EngineHost.Run(0.5f);
		Assert.True(video.vungle_button.activeSelf && video.group_ON.activeSelf);
		Assert.False(video.group_OFF.activeSelf);
		// Even with the network reachable, a view count of two hides the button.
		Stuff.ad_view_count = 2;
		EngineHost.Run(0.5f);
		Assert.False(video.vungle_button.activeSelf);
		Assert.Equal("No videos available right now. Please try again later.", video.no_video_descrip.text);
	}
}
