/*
 * Runs the race scene. Update drives a start countdown and then a lap timer. The pause, game over,
 * win, retry and menu handlers swap HUD panels and turn player control on or off. Both timers tick
 * by Time.deltaTime, so they stop while timeScale is 0.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public GameObject PauseBtn;
	public GameObject GameOverTicket;
	public GameObject GamePauseTicket;
	public GameObject GameHUdTicket;
	public GameObject GameWinTicket;
	public float CounterTime;
	public bool CounterBool;
	public float lapTimeCounter;
	public bool CounterBool2;
	public bool GameStartBool;
	public bool GamePauseBool;
	public bool GameOverBool;
	public bool GameWinBool;
	public bool WaitForStart;
	public AudioClip ClickSound;
	
	// Use this for initialization
	void Start () {
		Handheld.StopActivityIndicator();
		GamePauseBool = false;
		GameOverBool = false;
		GameWinBool = false;
		CounterTime = 4;
		lapTimeCounter = 31;
		GameStartBool = false;
		WaitForStart = false;
		// Player input is enabled after 5 seconds, which matches the countdown: 4 seconds down to
		// 0, then GOStart one second later.
		Invoke("RestTime",5);
		Invoke("DelayCall",5);
	}
	
	void DelayCall (){

	}
	void Load () {
		Handheld.SetActivityIndicatorStyle( AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();

	}
	
	void ClickMe2 (){
		audio.clip = ClickSound;
		audio.loop = false;
		audio.Play();
	}
	
	
	 void PauseButton () {
		
		// A time scale of zero freezes physics and both timers until ResumeButton sets it back to
		// 1.
		Time.timeScale = 0;
		PauseBtn.SetActive(false);
		GamePauseTicket.SetActive(true);
		GameHUdTicket.SetActive(false);
		GamePauseBool = true;
		GameObject.Find("Motorcycle").GetComponent<MotorGUI>().enabled = false;
		gameObject.AddComponent("HayCaLL");
	}


	void ResumeButton () {
		Time.timeScale = 1;
		GamePauseBool = false;
		PauseBtn.SetActive(true);
		GameHUdTicket.SetActive(true);
		GamePauseTicket.SetActive(false);
		GameObject.Find("Motorcycle").GetComponent<MotorGUI>().enabled = true;
	}
	
	void GameOver (){
		GameOverBool = true;
		GameObject.Find("Motorcycle").GetComponent<MotorControl>().accel = 0.0f;
		GameOverTicket.SetActive(true);
		GameHUdTicket.SetActive(false);
		// Accer is static, so it is cleared directly as well as by disabling the Player's
		// controller.
		GUI_Controller.Accer = 0;
		GameObject.Find("Player").GetComponent<GUI_Controller>().enabled = false;
		GameObject.Find("Motorcycle").GetComponent<MotorGUI>().enabled = false;
	}
	
	void GameWin(){
		GameWinBool = true;
		GameObject.Find("Motorcycle").GetComponent<MotorControl>().accel = 0.0f;
		GameHUdTicket.SetActive(false);
		GUI_Controller.Accer = 0;
		GameObject.Find("Player").GetComponent<GUI_Controller>().enabled = false;
		GameObject.Find("Motorcycle").GetComponent<MotorGUI>().enabled = false;
		GameWinTicket.SetActive(true);
		
	}

	void LoadMain () {
		// Time scale is global and survives scene loads, so it is reset first or a paused game
		// would start the menu frozen.
		Time.timeScale = 1;
		Application.LoadLevel("MainMenu");
	}
	
	
	void Retry () {
		GUI_Controller.Accer = 0;
		Time.timeScale = 1;
		GameObject.Find("Player").GetComponent<GUI_Controller>().enabled = false;
		Application.LoadLevel("Gameplay");		
	}
	
	void RestTime () {
		GameObject.Find("Player").GetComponent<GUI_Controller>().enabled = true;
	}
	
	void GOStart () {
		GameObject.Find("CountDown").GetComponent<UILabel>().text = string.Empty;
		GameHUdTicket.SetActive(true);
		CounterBool = true;
	}
	
	void ResetGame() {
		GameStartBool = true;
	}
	
	void CounDown () {
		UILabel CountDown = GameObject.Find("CountDown").GetComponent<UILabel>();
		// Shows the floored remaining time: starting from 4 the label reads 3, 2, 1, 0, then GO
		// once it reaches zero.
		CounterTime -= Time.deltaTime;
		CountDown.text = string.Empty + Mathf.FloorToInt(CounterTime);
		if(CounterTime <= 0) {
			CountDown.text = "GO";
			Invoke("GOStart",1);
		}
	}
	
	/// <summary>
	/// While time remains and the race is running, unpaused and unfinished, this counts down and
	/// shows whole seconds. Once the time drops to zero or below, it calls GameOver a single time,
	/// because GameStartBool then blocks both branches.
	/// </summary>
	void lapTimer () {
		if (lapTimeCounter >= 0 & CounterBool==true && GamePauseBool == false && GameStartBool == false && GameWinBool == false && GameOverBool == false) {
            UILabel LapTimeLabel = GameObject.Find("TimeGame").GetComponent<UILabel>();
            lapTimeCounter -= Time.deltaTime; 
			LapTimeLabel.text = string.Empty + Mathf.FloorToInt(lapTimeCounter);
        }
        else if (CounterBool==true && GamePauseBool == false && GameStartBool == false && lapTimeCounter <= 0) {
            GameOver ();
			GameStartBool = true;
        }
    }
    
	void Update () {
		// The countdown runs until GOStart sets CounterBool; lapTimer is called every frame but
		// does nothing until then.
		if(CounterBool == false) {
			CounDown();
		}
		if(CounterBool2 == false) {
			lapTimer();
		}
	}
}
