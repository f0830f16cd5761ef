/*
 * Tracks a gameplay run. Start finds the motorcycle, camera and clock, and records the start
 * position and the stored cash as a baseline. Update keeps the straight-line distance from that
 * start. Pause and resume switch the bike's control, animation, audio and physics freeze together.
 */
using UnityEngine;

public class GameController1 : MonoBehaviour {

	
	public GameObject pause ;
	public GameObject Player;
	public GameObject CamPlayer;
	public GameObject clockObject;
	public GameObject CountDown;
	public bool GamePauseBool = false;
	
	
	public int cashEarned= 0;
	
	
	
	private float startTime;
	
	private float currentTime;
	
	
	
	
	public float Distance;
	
	Vector3 startPosition;
	
	
	
	
	public GameObject cash20;
	
	
	// Use this for initialization
	void Start () {
	
		if(GameObject.Find("Motorcycle"))
		Player = GameObject.Find("Motorcycle");
		
		if(GameObject.Find("Main Camera"))
		CamPlayer = GameObject.Find("Main Camera");
		
		if(GameObject.Find("ClockLabel"))
		clockObject = GameObject.Find("ClockLabel");
		
	
		
		startTime = Time.time;
		startPosition = Player.transform.position;
		
		// Baseline for the cash earned this run; PlayerData subtracts it from the current stored
		// total.
		cashEarned = PlayerPrefs.GetInt("cashColleted");
	}
	
	
	public void PausePanne (){
		GamePauseBool = true;
		pause.SetActive(true);
		Player.GetComponent<MotorControl>().enabled = false;
		Player.GetComponent<MotorAnimation>().enabled = false;
		Player.GetComponent<AudioSource>().enabled = false;
		Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		CamPlayer.GetComponent<AudioSource>().enabled = false;
		clockObject.GetComponent<Clock>().enabled = false;
	}

	public void Retry (){
		Application.LoadLevel("GameScene");
	}
	
	public void Menu (){
		Application.LoadLevel("mainScene");
	}
	
	/// <summary>
	/// Hides the pause panel, shows the countdown object, and restores control after 3 seconds. The
	/// delay runs because pausing here does not change the time scale.
	/// </summary>
	public void waitForResume (){
		
		pause.SetActive(false);
		Invoke("ResumButton",3);
		CountDown.SetActive(true);
	}
	
	public void ResumButton (){
		GamePauseBool = false;
		Player.GetComponent<MotorControl>().enabled = true;
		Player.GetComponent<MotorAnimation>().enabled = true;
		Player.GetComponent<AudioSource>().enabled = true;
		Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		CamPlayer.GetComponent<AudioSource>().enabled = true;
		clockObject.GetComponent<Clock>().enabled = true;
	}
	
	public void Cash20Plus () {
		cash20.SetActive(true);
	}
	
	
	
	// Update is called once per frame
	void Update () {
		// This is a straight-line distance, so a lap that ends back at the start reads near zero.
		Distance = Vector3.Distance(startPosition, Player.transform.position);
	}
}
