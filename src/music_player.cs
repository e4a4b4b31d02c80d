/*
 * Keeps one audio source alive across scene loads and chooses its music by polling. Awake loads
 * the saved music volume and schedules FreqInvoke about three times a second, and Start assigns a
 * first clip. FreqInvoke then reads the loaded scene name and the shared Stuff flags to switch
 * between the war map song, random combat songs and the tutorial track. Its checks run in order
 * within one call, so a later check can replace what an earlier one started.
 */
using System;
using UnityEngine;

[Serializable]
public class music_player : MonoBehaviour
{
	public AudioClip[] game_songs;

	public int select;

	public int last_song_selected;

	public AudioClip warmap_song;

	public AudioClip mission_complete_song;

	public AudioClip battle_sounds;

	public bool end_mission;

	public bool tutorial_checked;

	public string loadedLevelName;

	public music_player()
	{
		game_songs = new AudioClip[2];
	}

	public virtual void Awake()
	{
		DontDestroyOnLoad(this);
		if (PlayerPrefs.HasKey("volume_music_INT"))
		{
			Stuff.volume_music_INT = PlayerPrefs.GetInt("volume_music_INT");
		}
		// If no saved value exists, whatever Stuff.volume_music_INT already holds becomes the
		// volume.
		Stuff.volume_music = Stuff.volume_music_INT;
		InvokeRepeating("FreqInvoke", 0.1f, 0.33f);
	}

	public virtual void Start()
	{
		// With saved data, the war map clip is only assigned here; a FreqInvoke check that finds
		// nothing playing starts it later.
		if (PlayerPrefs.HasKey("data_ES2"))
		{
			audio.clip = warmap_song;
			audio.loop = true;
		}
		else
		{
			audio.clip = battle_sounds;
			audio.loop = true;
			audio.volume = Stuff.volume_music * 1f;
			audio.Play();
		}
	}

	public virtual void FreqInvoke()
	{
		loadedLevelName = Application.loadedLevelName;
		if (Stuff.mission_complete || Stuff.mission_failed)
		{
			if (audio.clip != mission_complete_song && audio.clip != warmap_song)
			{
				if (!end_mission)
				{
					end_mission = true;
				}
			}
		}
		if (loadedLevelName == "war_map" && Stuff.exit_mission && !Stuff.ad_showing)
		{
			Stuff.exit_mission = false;
			audio.Stop();
			audio.loop = true;
			audio.volume = Stuff.volume_music * 1f;
			audio.clip = warmap_song;
			audio.Play();
		}
		// On the war map, once a non-looping clip such as the mission-complete song ends, this
		// clears mission_complete and restarts the looped war map song.
		if (loadedLevelName == "war_map" && !audio.isPlaying && !Stuff.ad_showing)
		{
			Stuff.mission_complete = false;
			end_mission = false;
			audio.loop = true;
			audio.volume = Stuff.volume_music * 1f;
			audio.clip = warmap_song;
			audio.Play();
		}
		if (loadedLevelName == "mission_end")
		{
			if (audio.clip != warmap_song || !audio.isPlaying)
			{
				if (Stuff.mission_failed)
				{
					end_mission = false;
					audio.Stop();
					audio.volume = Stuff.volume_music * 1f;
					audio.clip = warmap_song;
					audio.Play();
				}
			}
		}
		if (audio.clip == warmap_song || audio.clip == mission_complete_song)
		{
			if (!Stuff.mission_complete)
			{
				if (!Stuff.mission_failed)
				{
					if (!Stuff.paused)
					{
						// In these combat levels, if the war map or mission-complete clip is
						// current, it switches to a random game song. The retry loop rejects the
						// last pick unless there are fewer than two songs, so with two songs and
						// last_song_selected at 0 the picks go 1, 0, 1. loop is left unchanged.
						if (loadedLevelName == "afghan_cam1_level" || loadedLevelName == "indenv_cam1_level" || loadedLevelName == "postapo_cam1_level" || loadedLevelName == "postapo_cam2_level" || loadedLevelName == "postapo_cam4_level" || loadedLevelName == "rockspack_cam1_level" || loadedLevelName == "scifi_cam1_level" || loadedLevelName == "scifi_cam2_level")
						{
							audio.Stop();
							while (true)
							{
								select = UnityEngine.Random.Range(0, game_songs.Length);
								if (select != last_song_selected || game_songs.Length < 2)
								{
									break;
								}
							}
							last_song_selected = select;
							audio.clip = game_songs[select];
							audio.volume = Stuff.volume_music * 0.5f;
							audio.Play();
						}
					}
				}
			}
		}
		// If the combat song has stopped, the same index in select plays again instead of a new
		// random pick.
		if (!audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed && !Stuff.paused && (loadedLevelName == "afghan_cam1_level" || loadedLevelName == "indenv_cam1_level" || loadedLevelName == "postapo_cam1_level" || loadedLevelName == "postapo_cam2_level" || loadedLevelName == "postapo_cam4_level" || loadedLevelName == "rockspack_cam1_level" || loadedLevelName == "scifi_cam1_level" || loadedLevelName == "scifi_cam2_level"))
		{
			audio.Stop();
			audio.clip = game_songs[select];
			audio.volume = Stuff.volume_music * 0.5f;
			audio.Play();
		}
		// On the title screen, the war map song starts only when nothing is playing and the
		// current clip is not battle_sounds.
		if (loadedLevelName == "title_screen" && !audio.isPlaying && audio.clip != battle_sounds)
		{
			audio.loop = true;
			audio.volume = Stuff.volume_music * 1f;
			audio.clip = warmap_song;
			audio.Play();
		}
		if (loadedLevelName == "tutorial" && !Stuff.paused)
		{
			// The tutorial fixes the volume at 0.5, ignoring Stuff.volume_music.
			if (audio.volume != 0.5f)
			{
				audio.volume = 0.5f;
			}
			if (!audio.isPlaying)
			{
				audio.loop = true;
				audio.clip = warmap_song;
				audio.Play();
			}
		}
	}

	public virtual void PlayMissionComplete()
	{
		audio.Stop();
		audio.clip = mission_complete_song;
		audio.volume = Stuff.volume_music * 1f;
		// Because this clip does not loop, once it ends on the war map the check there finds
		// nothing playing and restarts the war map song.
		audio.loop = false;
		audio.Play();
	}

	public virtual void PlayMissionFailed()
	{
		audio.Stop();
		// loop keeps whatever value it had before.
		audio.volume = Stuff.volume_music * 1f;
		audio.clip = warmap_song;
		audio.Play();
	}

	public virtual void Main()
	{
	}
}
