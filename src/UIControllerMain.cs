/*
 * Handlers for the main menu buttons: Play loads SelectionScene, the sound and music toggles
 * forward to components found by object name, and the rest quit the app or open store pages.
 */
using UnityEngine;

public class UIControllerMain : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void PlayButton ()
	{
		Play ();
	}

	public void SoundOn(){
		// Sound effects go through AudioController, while music, below, goes through PlayAudio on
		// the Main Camera.
		GameObject.Find ("AudioController").GetComponent<AudioController> ().SoundONN ();
	}

	public void SoundOff(){
		GameObject.Find ("AudioController").GetComponent<AudioController> ().SoundOFF ();
	}

	public void MusicOn(){
		GameObject.Find ("Main Camera").GetComponent<PlayAudio> ().PlayBG ();
	}

	public void MusicOff(){
		GameObject.Find ("Main Camera").GetComponent<PlayAudio> ().StopAudioPlay ();
	}
	public void Exit ()
	{

		Application.Quit ();

	}

	public void MoreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	public void RateUs ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bikegame");
	}

	public void Play ()
	{
		Application.LoadLevel ("SelectionScene");

	}
	
	void Update ()
	{
		
	}
}
