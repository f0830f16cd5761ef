/*
 * Starts background audio on the Main Camera whenever this object becomes enabled.
 */
using UnityEngine;

public class CallAudioBg : MonoBehaviour
{
	
	void Start ()
	{
	}
	
	void OnEnable ()
	{
		GameObject.Find ("Main Camera").GetComponent<PlayAudio> ().PlayBG ();
	}
	
	void Update ()
	{
	}
}
