// The scenes that the game's code loads, laid out as the engine would load them: objects with the
// names, tags, parents and components that the code looks up, the inspector values they need, and
// blank placeholders for art (clips, materials, renderers with nothing to draw).
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Application.LoadLevel finds a scene only in this table, so Fill must run before the first
	/// load; an unlisted name only gets a log line.
	/// </summary>
	public static void Fill ()
	{
		Application.scenes ["mainScene"] = MainScene;
		// mainScene and MainMenu build the same objects.
		Application.scenes ["MainMenu"] = MainScene;
		Application.scenes ["SelectionScene"] = SelectionScene;
		Application.scenes ["GameScene"] = GameScene;
		Application.scenes ["Gameplay"] = Gameplay;
	}

	/// <summary>
	/// The GameObject constructor adds each object to Engine.objects. Builders run with
	/// Engine.loading set, so added components wait for Load, which wakes only active roots and
	/// their active children; anything made inactive sleeps until SetActive(true).
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.SetActive (active);
		if (parent)
			go.transform.parent = parent.transform;
		return go;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	static UILabel Label (string name, GameObject parent = null, bool active = true)
	{
		return Make (name, parent, active).AddComponent<UILabel> ();
	}

	/// <summary>
	/// PlayAudio's audio property is the first AudioSource here, the one with the music clip.
	/// </summary>
	static GameObject MainCamera ()
	{
		GameObject camera = Make ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioListener> ();
		camera.AddComponent<AudioSource> ().clip = Clip ("music");
		camera.AddComponent<PlayAudio> ();
		return camera;
	}

	static void MainScene ()
	{
		GameObject camera = MainCamera ();
		// Step passes each camera's targetTexture to OnRenderImage, and Program's show command
		// prints the material last drawn into it.
		camera.AddComponent<TwirlEffect> ();
		GameObject ui = Make ("UI Root");
		ui.AddComponent<UIControllerMain> ();
		ui.AddComponent<CallAudioBg> ();
		ui.AddComponent<AudioSource> ();
		ui.AddComponent<cLICKsOUND> ().ClickSound = Clip ("ClickSound");
		ui.AddComponent<ChartCall> ();
		ui.AddComponent<ShowMe> ();
		ui.AddComponent<AdvertisementTest> ();
		ui.AddComponent<HayCaLL> ();
		GameObject ads = Make ("Ads");
		ads.AddComponent<GoogleMobileAdsDemoScript> ();
		ads.AddComponent<admointer> ();
		AudioController audio = Make ("AudioController").AddComponent<AudioController> ();
		// ListnerTarget is the camera, which carries the AudioListener.
		audio.soundOn = Make ("SoundOn", ui, false);
		audio.soundOff = Make ("SoundOff", ui, false);
		audio.ListnerTarget = camera;
		// The menu panel comes in after the splash, and re-applies the saved sound as it does.
		HideMeTime splash = Make ("Splash").AddComponent<HideMeTime> ();
		splash.timeClock = 1;
		splash.unlockNext = true;
		// MenuPanel is inactive, so CallEnable gets Awake and OnEnable only once the panel is
		// activated.
		splash.nextIndex = Make ("MenuPanel", ui, false);
		splash.nextIndex.AddComponent<CallEnable> ();
	}

	/// <summary>
	/// Row ("Bike", 4) gives root objects Bike0 to Bike3, with only Bike0 active.
	/// </summary>
	static GameObject[] Row (string name, int count)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
			row [i] = Make (name + i, null, i == 0);
		return row;
	}

	static void SelectionScene ()
	{
		Label ("Cashlbl");
		Label ("Price");
		SelectionController selection = Make ("SelectionController").AddComponent<SelectionController> ();
		// PriceBiker, bikerList and PlayerHealthBars each hold four entries.
		selection.PriceBiker = new int[] { 0, 1500, 2500, 3500 };
		selection.bikerList = Row ("Bike", 4);
		selection.PlayerHealthBars = Row ("HealthBar", 4);
		selection.backButton = Make ("Back", null, false);
		selection.forwordButton = Make ("Forward");
		selection.particle = Make ("Particle");
		selection.notEnoughCash = Make ("NotEnoughCash", null, false);
		selection.selectionButton = Make ("Select");
		Make ("Loader").AddComponent<LoaderActivity> ();
	}

	static GameObject Body (string name, GameObject parent)
	{
		GameObject body = Make (name, parent);
		body.AddComponent<SkinnedMeshRenderer> ();
		return body;
	}

	static GameObject Rider (string name, GameObject parent, bool active, string tag)
	{
		// Program's show command prints the clip and queued clip that this Animation's CrossFade
		// and PlayQueued record.
		GameObject rider = Make (name, parent, active, tag);
		rider.AddComponent<Animation> ();
		rider.AddComponent<AudioSource> ();
		BikeAnimController moves = rider.AddComponent<BikeAnimController> ();
		moves.punchSound = Clip ("punch");
		moves.perticleLeft = Make ("ParticleLeft", rider, false);
		moves.particleRight = Make ("ParticleRight", rider, false);
		return rider;
	}

	static GameObject Rival (string name, float x)
	{
		// Rivals sit at the Motorcycle's height of 1.14 and 3 along z, the value also given to
		// DistaceInZ.
		GameObject rival = Make (name, null, true, "Ai");
		rival.transform.position = new Vector3 (x, 1.14f, 3);
		rival.AddComponent<FollowPlayer> ().DistaceInZ = 3;
		// The child takes the rival's name plus Rider, so Ai1 gets Ai1Rider, which punchScript.a2
		// and AIAnimations.biker1 point at.
		GameObject rider = Make (name + "Rider", rival);
		rider.AddComponent<Animation> ();
		rider.AddComponent<AudioSource> ();
		rider.AddComponent<punchScript> ().a2 = rider;
		AIAnimations kick = rider.AddComponent<AIAnimations> ();
		kick.biker1 = rider;
		kick.kick = Clip ("kick");
		AIHITFINDER finder = rival.AddComponent<AIHITFINDER> ();
		finder.AiPlayer = rider;
		finder.ParentAiPlayer = rival;
		return rival;
	}

	/// <summary>
	/// A rival kept out of the scene, as a prefab is, for MoterCycleController to copy.
	/// </summary>
	static GameObject Prefab (string name, float x)
	{
		GameObject prefab = Rival (name, x);
		// Taking the rival and its direct children out of Engine.objects hides them from Step, the
		// Find methods and Load, without marking them destroyed, so Object.Instantiate can still
		// copy them. Direct children suffice, since Rival gives each rival one child.
		Engine.objects.RemoveAll (o => o == prefab || o.transform.parent == prefab.transform);
		return prefab;
	}

	static void GameScene ()
	{
		GameObject camera = MainCamera ();
		camera.AddComponent<MotorCamera> ();
		camera.AddComponent<FollowPlayer> ().DistaceInZ = -6;
		camera.AddComponent<SepiaToneEffect> ();
		GameObject bike = Make ("Motorcycle", null, true, "car");
		bike.transform.position = new Vector3 (0, 1.14f, 0);
		// SmoothFollow starts disabled, so Step skips its LateUpdate; its target is ready for when
		// it is enabled.
		camera.AddComponent<SmoothFollow> ().target = bike.transform;
		camera.GetComponent<SmoothFollow> ().enabled = false;
		Rigidbody body = bike.AddComponent<Rigidbody> ();
		// With FreezeAll, Rigidbody.Move returns at once, so no velocity ever moves this bike.
		body.constraints = RigidbodyConstraints.FreezeAll;
		body.useGravity = false;
		bike.AddComponent<AudioSource> ().clip = Clip ("engine");
		// MotorControl starts disabled, so its FixedUpdate sets no velocity, yet MotorGUI still
		// writes accel and steer into it each Update and MotorAnimation leans by steer.
		bike.AddComponent<MotorControl> ().enabled = false;
		bike.AddComponent<MotorGUI> ();
		bike.AddComponent<MotorAnimation> ();
		bike.AddComponent<CharacterController> ();
		bike.AddComponent<FindTrigger> ();
		bike.AddComponent<DestroyCars> ();
		GameObject rider = Rider ("Fatguy-on-harley_animated-FBX", bike, true, "Player");
		// The second rider starts inactive, so its body and player2Animations sleep until it is
		// activated.
		GameObject second = Rider ("Tallguy-on-honda-cbr_animated-FBX", bike, false, "Player");
		second.AddComponent<player2Animations> ();
		selectionCharacter dress = Make ("Characters").AddComponent<selectionCharacter> ();
		dress.skins = new Material[] { new Material (), new Material { name = "skin1" }, new Material { name = "skin2" } };
		dress.bodies = new GameObject[] { Body ("RiderBody", rider), Body ("SecondRiderBody", second) };
		dress.bikesBody = new GameObject[] { Body ("BikeBody", bike) };
		dress.player2 = second;

		GameObject hud = Make ("HUD");
		hud.AddComponent<CallAudioBg> ();
		// RiskText starts inactive under HUD, so its hideTime sleeps until shown.
		GameObject risk = Make ("RiskText", hud, false);
		risk.AddComponent<hideTime> ();
		CalculateRiskCalls riskCalls = bike.AddComponent<CalculateRiskCalls> ();
		riskCalls.cashLabel = Label ("CashLabel", hud);
		riskCalls.riskText = risk;
		// GameOver is an inactive root, so its three PlayerData labels, one flag set on each, get
		// Awake and Start only after it is activated.
		GameObject gameOver = Make ("GameOver", null, false);
		Label ("NM", gameOver).gameObject.AddComponent<PlayerData> ().distBool = true;
		Label ("CashEarned", gameOver).gameObject.AddComponent<PlayerData> ().cashEanedBool = true;
		Label ("TotalCash", gameOver).gameObject.AddComponent<PlayerData> ().TotalCashBool = true;
		FindCollion collision = bike.AddComponent<FindCollion> ();
		// The stub UISlider starts at 1 and clamps values to 0..1.
		collision.health = Make ("Health", hud).AddComponent<UISlider> ();
		collision.Rider = rider;
		collision.GameOver = gameOver;
		collision.UI = hud;
		UILabel clock = Label ("ClockLabel", hud);
		clock.gameObject.AddComponent<Clock> ().clock = clock;
		Make ("Player").AddComponent<GUI_Controller> ();
		Make ("Follow").transform.eulerAngles = new Vector3 (2.61f, 0, -1);

		GameObject controller = Make ("GameController");
		GameController1 game = controller.AddComponent<GameController1> ();
		game.pause = Make ("PausePanel", null, false);
		game.CountDown = Make ("ResumeCountDown", null, false);
		game.CountDown.AddComponent<DisableMe> ().time = 3;
		game.cash20 = Make ("Cash20", null, false);
		game.cash20.AddComponent<DisableMe> ().time = 1;
		MoterCycleController riders = controller.AddComponent<MoterCycleController> ();
		riders.CountDowns = new GameObject[] { Label ("StartCountDown", hud).gameObject };
		// The prefabs are out of Engine.objects, so finding Ai1 or Ai2 by name reaches the live
		// rivals made next.
		riders.Ai1 = Prefab ("Ai1", -2);
		riders.Ai2 = Prefab ("Ai2", 2);
		Rival ("Ai1", -2);
		Rival ("Ai2", 2);
		Make ("Tallguy-on-honda-cbr_animated-FBX1");

		EnvironmentController scenery = Make ("EnvironmentController").AddComponent<EnvironmentController> ();
		// ChangeEnv starts at index 0, so its first call shows Environment1 and its third returns
		// to Environment0, as (2 + 1) % 3 = 0.
		scenery.environments = Row ("Environment", 3);
		Make ("PoinToNextNodeTrigger");
		Make ("Model_Cars_Taxicab");
		Make ("Model_Cars_Public_Newsvan");
		Make ("RiskCar", null, true, "riskCalls");
		Make ("Barrier", null, true, "huddle");
		Make ("Pickup").AddComponent<DestroyMee> ();
		Make ("Coin").AddComponent<rotateMe> ();
		Make ("Wheel").AddComponent<rotateme> ();
		Make ("Billboard").AddComponent<CameraFacingBillboard> ().m_Camera = camera.GetComponent<Camera> ();
		GameObject road = Make ("Road");
		road.AddComponent<Renderer> ();
		road.AddComponent<NewBehaviourScriptt> ();
		GameObject ball = Make ("Ball");
		ball.AddComponent<Rigidbody> ();
		ball.AddComponent<ForceFromAccelerometer> ();
		Make ("Gravity").AddComponent<GravityFromAccelerometer> ();
		Make ("Tilt").AddComponent<TiltController> ();
		Make ("Speed").AddComponent<FIndSpeed> ();
		Make ("Hint").AddComponent<HideMeTime> ().timeClock = 2;
	}

	static void Gameplay ()
	{
		MainCamera ().AddComponent<VortexEffect> ();
		// HUD is an inactive root, so its TimeGame label sleeps until the HUD is activated.
		GameObject hud = Make ("HUD", null, false);
		Label ("TimeGame", hud);
		Label ("CountDown");
		GameController game = Make ("GAMECONTROLLER").AddComponent<GameController> ();
		game.gameObject.AddComponent<AudioSource> ();
		game.ClickSound = Clip ("ClickSound");
		game.PauseBtn = Make ("PauseBtn");
		game.GameHUdTicket = hud;
		game.GamePauseTicket = Make ("PauseTicket", null, false);
		game.GameWinTicket = Make ("WinTicket", null, false);
		game.GameOverTicket = Make ("GameOverTicket", null, false);
		// Disabled before Load wakes it, GUI_Controller gets Awake but no OnEnable, and never
		// Start or Update.
		Make ("Player").AddComponent<GUI_Controller> ().enabled = false;
		GameObject bike = Make ("Motorcycle", null, true, "car");
		// With no constraints, Move applies MotorControl's velocity: accel 1 and speed 20 over a
		// 0.02 second frame move the bike 0.4 along z. MotorGUI writes accel in Update, after
		// FixedUpdate, so a new value takes effect a frame later.
		bike.AddComponent<Rigidbody> ().useGravity = false;
		bike.AddComponent<MotorControl> ();
		bike.AddComponent<MotorGUI> ();
		bike.AddComponent<MotorAnimation> ();
		bike.AddComponent<CheckPoint> ();
		Make ("CheckPoint");
		GameObject keyboardBike = Make ("KeyboardBike");
		keyboardBike.transform.position = new Vector3 (10, 0, 0);
		keyboardBike.AddComponent<Rigidbody> ();
		NewBehaviourScript keys = keyboardBike.AddComponent<NewBehaviourScript> ();
		keys.speed = 10;
		keys.acceleration = 5;
		keys.brakePower = 2;
		keys.steer = 1;
		keys.FrontWheel = Make ("FrontWheel", keyboardBike);
		keys.BackWheel = Make ("BackWheel", keyboardBike);
	}
}
