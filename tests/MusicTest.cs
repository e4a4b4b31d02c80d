/*
 * Tests three music components against the engine clock. music_player picks the war map, level or
 * mission-complete clip as levels load and mission flags change. music_off fades its own
 * AudioSource once the mission is complete, and Tutorial_musicplayer starts after a delay and
 * fades out when the tutorial sets stop_music. Each test advances time with EngineHost.Run and
 * then reads the AudioSource.
 */
using UnityEngine;
using Xunit;

public class MusicTest : SceneTest
{
	[Fact]
	public void MusicPlayerPicksTheClipByLevelAndMissionState()
	{
		MasterSave_ES2.Save();
		music_player mp = null;
		Build(() =>
		{
			mp = Add<music_player>("MusicPlayer");
			mp.gameObject.AddComponent<AudioSource>();
			// Clip makes 1000 samples a second, so the 3-second mission-complete clip is still
			// playing at 2.5 s and has ended by the 3.5 s check below.
			mp.game_songs = new[] { Clip("song0", 60), Clip("song1", 60) };
			mp.warmap_song = Clip("warmap", 60);
			mp.mission_complete_song = Clip("complete", 3);
			mp.battle_sounds = Clip("battle", 30);
		});
		var audio = mp.GetComponent<AudioSource>();
		Application.LoadLevel("title_screen");
		EngineHost.Run(0.4f);
		Assert.Same(mp.warmap_song, audio.clip);
		Assert.True(audio.isPlaying);

		Application.LoadLevel("afghan_cam1_level");
		EngineHost.Run(0.4f);
		Assert.Contains(audio.clip, mp.game_songs);
		Assert.Equal(0.5f, audio.volume);
		Assert.True(audio.isPlaying);

		Stuff.mission_complete = true;
		mp.SendMessage("PlayMissionComplete");
		Application.LoadLevel("war_map");
		EngineHost.Run(2.5f);
		Assert.Same(mp.mission_complete_song, audio.clip);
		EngineHost.Run(1);
		Assert.Same(mp.warmap_song, audio.clip);
		Assert.True(audio.isPlaying && audio.loop);
		// Switching back to the war map song also clears the mission_complete flag.
		Assert.False(Stuff.mission_complete);

		Application.LoadLevel("scifi_cam2_level");
		EngineHost.Run(0.4f);
		Stuff.mission_failed = true;
		mp.SendMessage("PlayMissionFailed");
		EngineHost.Run(0.4f);
		Assert.Same(mp.warmap_song, audio.clip);
		// A failed mission switches to the war map song at full volume, while level songs play at
		// 0.5.
		Assert.Equal(1, audio.volume);

		Stuff.mission_failed = false;
		Application.LoadLevel("scifi_cam1_level");
		EngineHost.Run(0.4f);
		Assert.Contains(audio.clip, mp.game_songs);
		Stuff.mission_failed = true;
		Application.LoadLevel("mission_end");
		EngineHost.Run(0.4f);
		Assert.Same(mp.warmap_song, audio.clip);
		Assert.Equal(1, audio.volume);
		Assert.True(audio.isPlaying);
	}

	[Fact]
	public void MusicOffFadesOutWhenTheMissionIsComplete()
	{
		var source = Add<AudioSource>("MissionMusic");
		source.gameObject.AddComponent<music_off>();
		EngineHost.Run(0.5f);
		Assert.Equal(1, source.volume);
		Stuff.mission_complete = true;
		EngineHost.Run(0.5f);
		// The fade takes about one second: close to half volume 0.5 s after mission_complete is
		// set, and silent after 1.1 s.
		Assert.InRange(source.volume, 0.4f, 0.6f);
		EngineHost.Run(0.6f);
		Assert.Equal(0, source.volume);
	}

	[Fact]
	public void TutorialMusicStartsAfterFiveSecondsAndFadesOnStop()
	{
		Tutorial_musicplayer player = null;
		Build(() =>
		{
			var tutorial = Add<Tutorial_Control>("Tutorial");
			player = Add<Tutorial_musicplayer>("Tutorial/Music");
			player.gameObject.AddComponent<AudioSource>();
			player.music = Clip("tutorial_music", 120);
			player.tutorial = tutorial;
			player.fade_target = player.gameObject;
		});
		var audio = player.GetComponent<AudioSource>();
		EngineHost.Run(4.9f);
		Assert.False(audio.isPlaying);
		EngineHost.Run(0.2f);
		Assert.Same(player.music, audio.clip);
		Assert.True(audio.isPlaying);
		player.tutorial.stop_music = true;
		EngineHost.Run(1);
		// This fade is slower: about half volume after 1 s and zero after 2.1 s.
		Assert.InRange(audio.volume, 0.4f, 0.6f);
		EngineHost.Run(1.1f);
		Assert.Equal(0, audio.volume);
	}
}
