/*
 * Loops or stops this object's AudioSource when PlayBG or StopAudioPlay is called.
 */
using UnityEngine;

public class PlayAudio : MonoBehaviour {

	public void PlayBG () {
		audio.loop = true;
		audio.Play ();
	}

	public void StopAudioPlay () {
		audio.Stop ();
	}
}
