/*
 * Plays the music clip five seconds after Start, then fades fade_target's audio to silence over
 * two seconds once stop_music is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorial_musicplayer : MonoBehaviour {

	public AudioClip music;//insert audio file in the inspector
	
	public Tutorial_Control tutorial;
	
	public bool stopped;
	
	public GameObject fade_target;
	
	public void Start () {
		StartCoroutine(PlayMusic());
	}
	
	public void Update(){
		// stopped makes the fade start once rather than every frame that stop_music stays true.
		if (tutorial.stop_music && !stopped){
			stopped = true;
			iTween.AudioTo(fade_target, 0, 1, 2);
		}
	}
	
	public IEnumerator PlayMusic(){
		yield return new WaitForSeconds(5);
		audio.clip = music;
		audio.Play();
	}

}
