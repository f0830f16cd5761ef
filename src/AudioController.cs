/*
 * Keeps a sound on/off choice under the Sound key (1 on, 0 off, default 1). It applies the choice
 * by swapping the two button objects and setting the volume of the listener object's audio.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {
	public GameObject soundOn;
	public GameObject soundOff;
	public GameObject ListnerTarget;

	// Use this for initialization
	void Start () {
	 
		if(!PlayerPrefs.HasKey("Sound")){
		PlayerPrefs.SetInt("Sound",1);	
		}
		AudioCheck();
	}
	
	
	/// <summary>
	/// Start calls this to apply the stored choice; any value other than 1 counts as off.
	/// </summary>
	public void AudioCheck (){
		if(PlayerPrefs.GetInt("Sound") == 1){
			SoundONN();
			}else {
				SoundOFF();
			}
	}
	
	public void SoundONN (){
		soundOn.SetActive(true);
		soundOff.SetActive(false);
		ListnerTarget.GetComponent<AudioListener>().audio.volume = 1;
		PlayerPrefs.SetInt("Sound",1);
	}
	
	public void SoundOFF(){
		soundOn.SetActive(false);
		soundOff.SetActive(true);
		ListnerTarget.GetComponent<AudioListener>().audio.volume = 0;
		PlayerPrefs.SetInt("Sound",0);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
