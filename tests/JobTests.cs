/*
 * Drives the game's scenes through text commands and checks the resulting objects, components,
 * saved preferences and printed output. Each test builds a fresh instance, and the constructor
 * resets the shared engine state, refills the scene list and captures console output. Tests send
 * command lines such as load, wait, click, hit, touch, tilt, key and axis through Do, one at a
 * time and in order. The small helpers then look objects up by name and read their parts, labels,
 * clips and saved integers. Because the engine state is shared and static, every test depends on
 * the reset happening before its first command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job of ../shared/JOBS.md, played through the example's scenes and commands, then the
/// rules those jobs rest on.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Receives everything the game prints, so tests can search it for the quit, open, ad and sound
	/// messages; xUnit makes a new instance per test, so each test starts with an empty writer.
	/// </summary>
	readonly StringWriter said = new StringWriter ();

	/// <summary>
	/// Runs before every test: state left by an earlier test would otherwise leak into the scene,
	/// the preferences and the time scale.
	/// </summary>
	public JobTests ()
	{
		// Clears the shared engine state, which includes saved preferences: later tests read an
		// unset key through Pref and expect 0.
		Engine.Reset ();
		Scenes.Fill ();
		// Redirects the console only after the reset and fill, so only output from this test's
		// commands is captured.
		Console.SetOut (said);
	}

	/// <summary>
	/// Each line is one command, run strictly in order; a wait line advances time before the next
	/// click or hit is seen.
	/// </summary>
	static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Program.Do (line);
	}

	/// <summary>
	/// Can return null when no object has that name, as the removed cars and the fallen rival show.
	/// </summary>
	static GameObject Find (string name) { return Program.Find (name); }
	static T Part<T> (string name) where T : Component { return Find (name).GetComponent<T> (); }
	static string Label (string name) { return Part<UILabel> (name).text; }
	/// <summary>
	/// Uses the engine object's conversion to bool, so a name that finds nothing reads as hidden
	/// instead of throwing.
	/// </summary>
	static bool Shown (string name) { return Find (name) && Find (name).activeInHierarchy; }
	static string Clip (string name) { return Find (name).animation.clip; }
	/// <summary>
	/// An unset key reads as 0, which tests use to check that a bike was not bought.
	/// </summary>
	static int Pref (string key) { return PlayerPrefs.GetInt (key); }

	/// <summary>
	/// Brings a test to the point where the bike is free to ride.
	/// </summary>
	static void Ride ()
	{
		// 4.1 seconds clears the start countdown: the start test finds the bike still frozen at
		// 1.6 seconds and released by 4.1.
		Do ("load GameScene", "wait 4.1");
	}

	/// <summary>
	/// The panel check shows that the saved sound setting is applied again when the menu panel
	/// appears, about a second after load, and not only at load.
	/// </summary>
	[Fact]
	public void OpeningTheMenuStartsMusicStoresSoundOnAndReappliesTheSavedSound ()
	{
		Do ("load mainScene", "wait 0.1");
		Assert.True (Part<AudioSource> ("Main Camera").isPlaying);
		// Unset before the load, the key has already been written as 1 (sound on) by 0.1 seconds.
		Assert.Equal (1, Pref ("Sound"));
		PlayerPrefs.SetInt ("Sound", 0);
		Do ("wait 1");
		Assert.True (Shown ("MenuPanel"));
		Assert.True (Shown ("SoundOff"));
		Assert.Equal (0, Part<AudioSource> ("Main Camera").volume);
	}

	/// <summary>
	/// Off survives a reload; the value 2 is read as off and rewritten as 0, so only a stored 1
	/// means sound on.
	/// </summary>
	[Fact]
	public void SoundButtonsSwitchTheListenerAndAnyStoredValueButOneMeansOff ()
	{
		// The off button is clicked on AudioController and the on button on UI Root; both change
		// the same listener volume and saved key.
		Do ("load mainScene", "wait 0.1", "click AudioController SoundOFF");
		Assert.True (Shown ("SoundOff") && !Shown ("SoundOn"));
		Assert.Equal (0, Part<AudioSource> ("Main Camera").volume);
		Do ("load mainScene", "wait 0.1");
		Assert.Equal (0, Part<AudioSource> ("Main Camera").volume);
		Do ("click UI Root SoundOn");
		Assert.Equal (1, Pref ("Sound"));
		Assert.True (Shown ("SoundOn") && !Shown ("SoundOff"));
		PlayerPrefs.SetInt ("Sound", 2);
		Do ("load mainScene", "wait 0.1");
		Assert.Equal (0, Pref ("Sound"));
		Assert.Equal (0, Part<AudioSource> ("Main Camera").volume);
	}

	[Fact]
	public void MusicButtonsStopAndStartTheMenuMusic ()
	{
		Do ("load mainScene", "click UI Root MusicOff");
		Assert.False (Part<AudioSource> ("Main Camera").isPlaying);
		Do ("click UI Root MusicOn");
		Assert.True (Part<AudioSource> ("Main Camera").isPlaying);
		Assert.True (Part<AudioSource> ("Main Camera").loop);
	}

	[Fact]
	public void PlayAndPlayButtonOpenTheBikeShop ()
	{
		Do ("load mainScene", "click UI Root Play");
		Assert.Equal ("SelectionScene", Application.loadedLevelName);
		Do ("load mainScene", "click UI Root PlayButton");
		Assert.Equal ("SelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void ExitQuitsAndStoreButtonsOpenTheirAddresses ()
	{
		Do ("load mainScene", "click UI Root Exit", "click UI Root MoreGames", "click UI Root RateUs");
		Assert.Contains ("quit", said.ToString ());
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Sample+Studio", said.ToString ());
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.bikegame", said.ToString ());
	}

	/// <summary>
	/// ClickMe2 is checked in both scenes: once on the menu's UI Root and once on the race's
	/// GAMECONTROLLER, each with its own printed line.
	/// </summary>
	[Fact]
	public void ClickMe2PlaysTheClickSound ()
	{
		Do ("load mainScene", "click UI Root ClickMe2", "load Gameplay", "click GAMECONTROLLER ClickMe2");
		Assert.Contains ("UI Root plays ClickSound once", said.ToString ());
		Assert.Contains ("GAMECONTROLLER plays ClickSound", said.ToString ());
	}

	/// <summary>
	/// No Chartboost output before 3.9 seconds; the requests show up after the further 0.2-second
	/// wait and the touch.
	/// </summary>
	[Fact]
	public void AdsAreAskedForAndNoneIsServed ()
	{
		Do ("load mainScene", "wait 3.9");
		Assert.DoesNotContain ("Chartboost", said.ToString ());
		Do ("wait 0.2", "touch down", "wait 0.1", "click UI Root ShowVid", "click UI Root ShowVideoAdds");
		string output = said.ToString ();
		Assert.Contains ("Unity Ads: initialised", output);
		Assert.Contains ("Heyzap: started", output);
		Assert.Contains ("Google Mobile Ads: interstitial asked", output);
		// Splitting on a phrase gives one piece more than its count, so 3 pieces means exactly two
		// interstitial requests.
		Assert.Equal (3, output.Split ("Chartboost: interstitial asked").Length);
		// The failure line must follow the video request line directly, which shows the unserved
		// video is reported straight away.
		Assert.Contains ("Unity Ads: video asked, none served" + Environment.NewLine + "Failed", output);
		Assert.Contains ("Heyzap: interstitial asked", output);
	}

	/// <summary>
	/// Records whether the handler finished the purchase, and always reports the product id that
	/// the handler accepts.
	/// </summary>
	class Purchase : IInAppPurchaseResult
	{
		public bool finished;
		public void FinishPurchase () { finished = true; }
		public string ProductId { get { return "android.test.purchased"; } }
	}

	[Fact]
	public void OnlyTheTestSkuIsAValidPurchaseAndAFinishedOneIsCredited ()
	{
		// Runs without a scene: the handler is built directly and its result message is read from
		// a static field.
		IInAppPurchaseHandler handler = new GoogleMobileAdsDemoHandler ();
		Assert.True (handler.IsValidPurchase ("android.test.purchased"));
		Assert.False (handler.IsValidPurchase ("android.test.canceled"));
		Purchase purchase = new Purchase ();
		handler.OnInAppPurchaseFinished (purchase);
		Assert.True (purchase.finished);
		Assert.Equal ("Purchase Succeeded! Credit user here.", GoogleMobileAdsDemoScript.OutputMessage);
	}

	/// <summary>
	/// Browsing clamps at both ends: Prev on bike 0 stays at 0, and four Nexts from 0 stop at 3,
	/// not 4.
	/// </summary>
	[Fact]
	public void BrowsingStaysWithinTheFourBikes ()
	{
		Do ("load SelectionScene", "wait 0.1", "click SelectionController PrevButton");
		Assert.Equal (0, Pref ("BikerNo"));
		for (int i = 0; i < 4; i++)
			Do ("click SelectionController NextButton");
		Assert.Equal (3, Pref ("BikerNo"));
		Assert.True (Shown ("Bike3") && Shown ("HealthBar3") && !Shown ("Bike2"));
		Assert.Equal ("3500", Label ("Price"));
		// Select stays hidden for bike 3, which has not been bought, and shows again for bike 0,
		// whose price is 0.
		Assert.False (Shown ("Select"));
		for (int i = 0; i < 3; i++)
			Do ("click SelectionController PrevButton");
		Assert.True (Shown ("Bike0") && Shown ("Select"));
		Assert.Equal ("0", Label ("Price"));
	}

	/// <summary>
	/// Starting from 5000, buying bike 1 leaves 3500, so it cost 1500; bike 3 then shows price
	/// 3500, and cash equal to that is refused.
	/// </summary>
	[Fact]
	public void BuyingTakesTheBikesFixedSumWhenCashIsAbovePrice ()
	{
		PlayerPrefs.SetInt ("cashColleted", 5000);
		Do ("load SelectionScene", "wait 0.1", "click SelectionController NextButton", "click SelectionController BuyButton");
		Assert.Equal (1, Pref ("BikerNo2"));
		Assert.Equal (3500, Pref ("cashColleted"));
		Assert.Equal ("3500", Label ("Cashlbl"));
		Assert.True (Shown ("Select"));
		Do ("click SelectionController NextButton", "click SelectionController NextButton", "click SelectionController BuyButton");
		// The refused purchase leaves the BikerNo4 key unset and the cash label unchanged.
		Assert.Equal (0, Pref ("BikerNo4"));
		Assert.True (Shown ("NotEnoughCash"));
		Assert.Equal ("3500", Label ("Cashlbl"));
	}

	/// <summary>
	/// Buying bike 0 shows no refusal, while bike 2 with exactly 2500 in hand shows NotEnoughCash
	/// and keeps both the key and the cash as they were.
	/// </summary>
	[Fact]
	public void CashEqualToThePriceIsRefusedAndBikeZeroIsNotForSale ()
	{
		PlayerPrefs.SetInt ("cashColleted", 2500);
		Do ("load SelectionScene", "wait 0.1", "click SelectionController BuyButton");
		Assert.False (Shown ("NotEnoughCash"));
		Do ("click SelectionController NextButton", "click SelectionController NextButton", "click SelectionController BuyButton");
		Assert.True (Shown ("NotEnoughCash"));
		Assert.Equal (0, Pref ("BikerNo3"));
		Assert.Equal (2500, Pref ("cashColleted"));
	}

	/// <summary>
	/// Both select buttons, SelectionController's and the Loader's differently spelt one, reach
	/// GameScene after 0.1 seconds.
	/// </summary>
	[Fact]
	public void SelectingLoadsTheRideAndBackLoadsTheMenu ()
	{
		Do ("load SelectionScene", "wait 0.1", "click SelectionController SelectButton", "wait 0.1");
		Assert.Equal ("GameScene", Application.loadedLevelName);
		Do ("load SelectionScene", "click Loader SelctionButton", "wait 0.1");
		Assert.Equal ("GameScene", Application.loadedLevelName);
		Do ("load SelectionScene", "click SelectionController SelectionBack");
		Assert.Equal ("mainScene", Application.loadedLevelName);
	}

	/// <summary>
	/// With BikerNo 3 the Tallguy model is shown while the first bike and rider meshes are hidden
	/// and the second rider gets skin2.
	/// </summary>
	[Fact]
	public void TheRideStartsAfterTheCountdownWithTheChosenRider ()
	{
		PlayerPrefs.SetInt ("BikerNo", 3);
		Do ("load GameScene", "wait 1.6");
		Assert.True (Shown ("Tallguy-on-honda-cbr_animated-FBX"));
		Assert.False (Part<SkinnedMeshRenderer> ("BikeBody").enabled || Part<SkinnedMeshRenderer> ("RiderBody").enabled);
		Assert.Equal ("skin2", Part<SkinnedMeshRenderer> ("SecondRiderBody").material.name);
		Assert.Equal ("Stay", Clip ("Fatguy-on-harley_animated-FBX"));
		// Until the countdown ends, the bike is frozen in every axis and its control is off, while
		// the rider holds the Stay clip.
		Assert.Equal (RigidbodyConstraints.FreezeAll, Part<Rigidbody> ("Motorcycle").constraints);
		Assert.False (Part<MotorControl> ("Motorcycle").enabled);
		Do ("wait 2.5");
		Assert.False (Shown ("StartCountDown"));
		Assert.Equal (RigidbodyConstraints.None, Part<Rigidbody> ("Motorcycle").constraints);
		Assert.True (Part<Rigidbody> ("Motorcycle").useGravity && Part<MotorControl> ("Motorcycle").enabled);
		Assert.Equal ("Ride", Clip ("Fatguy-on-harley_animated-FBX"));
		// The clock already reads 102 when the ride is released at 4.1 seconds.
		Assert.Equal ("102", Label ("ClockLabel"));
	}

	/// <summary>
	/// A touch with a tilt of 0.5 gives a steer of 0.85 and a roll of 360 - 0.85 * 30 = 334.5
	/// degrees.
	/// </summary>
	[Fact]
	public void TouchTiltAndBrakeSteerTheBikeAndTheOthersKeepUp ()
	{
		Ride ();
		Do ("touch down", "tilt 0.5", "wait 0.5");
		Assert.Equal (0.85f, Part<MotorControl> ("Motorcycle").steer, 3);
		Assert.True (Find ("Motorcycle").transform.position.x > 0);
		Assert.Equal (360 - 0.85f * 30, Find ("Motorcycle").transform.eulerAngles.z, 1);
		float z = Find ("Motorcycle").transform.position.z;
		// The camera stays 6 units behind the bike and Ai1 3 units ahead of it, both on the z
		// axis.
		Assert.Equal (z - 6, Find ("Main Camera").transform.position.z, 3);
		Assert.Equal (z + 3, Find ("Ai1").transform.position.z, 3);
		Transform camera = Find ("Main Camera").transform;
		// The camera's forward direction is compared with the direction from the camera to the
		// bike, so the camera must face the bike.
		Assert.Equal (0, (camera.rotation * Vector3.forward - (Find ("Motorcycle").transform.position - camera.position).normalized).magnitude, 1);
		Do ("click Player PressBreak", "wait 0.1");
		// Holding the brake drops accel to 0.9; releasing it returns accel to 1, and with the
		// touch and tilt released steer goes back to 0.
		Assert.Equal (0.9f, Part<MotorControl> ("Motorcycle").accel, 3);
		Do ("click Player PressBreakReturn", "touch up", "tilt 0", "wait 0.1");
		Assert.Equal (1, Part<MotorControl> ("Motorcycle").accel);
		Assert.Equal (0, Part<MotorControl> ("Motorcycle").steer);
	}

	/// <summary>
	/// Two risky passes in a row pay 10 once; after 3.1 seconds a third pays again, giving 20.
	/// </summary>
	[Fact]
	public void ARiskyPassPaysTenOncePerThreeSeconds ()
	{
		Ride ();
		Do ("hit Motorcycle RiskCar", "hit Motorcycle RiskCar");
		Assert.Equal (10, Pref ("cashColleted"));
		Assert.Equal ("10", Label ("CashLabel"));
		Assert.True (Shown ("RiskText"));
		Do ("wait 3.1", "hit Motorcycle RiskCar");
		Assert.Equal (20, Pref ("cashColleted"));
	}

	/// <summary>
	/// A rival's punch plays Punch on the rival and Hit on the player, taking health from 1 to 0.8;
	/// two bumps 2.1 seconds later count once, leaving 0.6.
	/// </summary>
	[Fact]
	public void APunchTakesHealthAndRiderBumpsCountOncePerTwoSeconds ()
	{
		Ride ();
		Do ("hit Ai1Rider Fatguy-on-harley_animated-FBX");
		Assert.Equal ("Punch", Clip ("Ai1Rider"));
		Assert.Equal ("Hit", Clip ("Fatguy-on-harley_animated-FBX"));
		Assert.Equal (0.8f, Part<UISlider> ("Health").value, 3);
		Do ("wait 2.1", "hit Motorcycle Ai1", "hit Motorcycle Ai1");
		Assert.Equal (0.6f, Part<UISlider> ("Health").value, 3);
	}

	/// <summary>
	/// Each counted hit takes 0.2, so four hits 2.1 seconds apart leave 0.2 and the fifth reaches 0
	/// and ends the ride.
	/// </summary>
	[Fact]
	public void TheFifthHitDropsTheRiderAndTheGameIsOver ()
	{
		Ride ();
		for (int i = 0; i < 4; i++)
			Do ("hit Motorcycle Ai2", "wait 2.1");
		Assert.True (Part<MotorControl> ("Motorcycle").enabled);
		Do ("hit Motorcycle Ai2");
		Assert.Equal (0, Part<UISlider> ("Health").value, 3);
		Assert.False (Part<MotorControl> ("Motorcycle").enabled || Part<MotorAnimation> ("Motorcycle").enabled);
		Assert.Equal ("Down", Clip ("Fatguy-on-harley_animated-FBX"));
		// On the fall the camera moves from MotorCamera to SmoothFollow, and the rivals stop
		// following.
		Assert.True (Part<SmoothFollow> ("Main Camera").enabled);
		Assert.False (Part<MotorCamera> ("Main Camera").enabled || Part<FollowPlayer> ("Ai1").enabled);
		// The game-over screen appears between 2.9 and 3.1 seconds after the fall, and the rider
		// has been detached from the bike by then.
		Do ("wait 2.9");
		Assert.False (Shown ("GameOver"));
		Do ("wait 0.2");
		Assert.True (Shown ("GameOver"));
		Assert.Null (Find ("Fatguy-on-harley_animated-FBX").transform.parent);
	}

	/// <summary>
	/// A barrier ends the ride at once: control, engine sound, menu music, camera follow and HUD
	/// all stop, and game over follows within 3.1 seconds.
	/// </summary>
	[Fact]
	public void HittingAHurdleEndsTheRide ()
	{
		Ride ();
		Do ("hit Motorcycle Barrier");
		Assert.False (Part<MotorControl> ("Motorcycle").enabled || Part<AudioSource> ("Motorcycle").enabled);
		Assert.False (Part<AudioSource> ("Main Camera").isPlaying || Part<FollowPlayer> ("Main Camera").enabled);
		Assert.False (Shown ("HUD"));
		Assert.Equal ("Down", Clip ("Fatguy-on-harley_animated-FBX"));
		Do ("wait 3.1");
		Assert.True (Shown ("GameOver"));
	}

	/// <summary>
	/// The first contact pays nothing; the second makes the rival fall and pays 20, and a third
	/// contact does not pay again.
	/// </summary>
	[Fact]
	public void ARivalFallsOnTheSecondContactOnlyAndFreshOnesComeTenSecondsLater ()
	{
		Ride ();
		Do ("hit Ai1 Fatguy-on-harley_animated-FBX");
		Assert.Equal (0, Pref ("cashColleted"));
		Do ("hit Ai1 Fatguy-on-harley_animated-FBX", "hit Ai1 Fatguy-on-harley_animated-FBX");
		Assert.Equal (20, Pref ("cashColleted"));
		// The fall runs at half speed with Follow turned to 270 degrees, and both are back to
		// normal within 1.1 seconds.
		Assert.Equal (0.5f, Time.timeScale);
		Assert.Equal (270, Find ("Follow").transform.eulerAngles.y, 1);
		Do ("wait 1.1");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0, Find ("Follow").transform.eulerAngles.y, 1);
		Assert.True (Shown ("Cash20"));
		Assert.False (Part<FollowPlayer> ("Ai1").enabled || Part<Animation> ("Ai1Rider").enabled);
		Do ("wait 2");
		// The fallen rival is gone by 3.1 seconds after the fall; its copy appears by 10.6
		// seconds, and no copy is made of Ai2, which never fell.
		Assert.Null (Find ("Ai1"));
		Do ("wait 7.5");
		Assert.True (Shown ("Ai1(Clone)") && Part<FollowPlayer> ("Ai1(Clone)").enabled);
		Assert.Null (Find ("Ai2(Clone)"));
	}

	/// <summary>
	/// With BikerNo 1 the Fatguy rider is the one clicked, and the Tallguy model repeats each move:
	/// Kick, Punch, and Nos for BikeUp.
	/// </summary>
	[Fact]
	public void RiderMovesPlayAndAreMirroredOnTheSecondRider ()
	{
		PlayerPrefs.SetInt ("BikerNo", 1);
		Do ("load GameScene", "wait 0.1", "click Fatguy-on-harley_animated-FBX KickAnim");
		Assert.Equal ("Kick", Clip ("Fatguy-on-harley_animated-FBX"));
		// Kick plays once and queues Ride, so the rider returns to riding by itself.
		Assert.Equal ("Ride", Find ("Fatguy-on-harley_animated-FBX").animation.queued);
		Assert.Equal ("Kick", Clip ("Tallguy-on-honda-cbr_animated-FBX"));
		Do ("click Fatguy-on-harley_animated-FBX PunchAnim");
		Assert.Equal ("Punch", Clip ("Tallguy-on-honda-cbr_animated-FBX"));
		Assert.Contains ("Fatguy-on-harley_animated-FBX plays punch", said.ToString ());
		Do ("click Fatguy-on-harley_animated-FBX BikeUp");
		Assert.Equal ("Nos", Clip ("Tallguy-on-honda-cbr_animated-FBX"));
		Do ("click Fatguy-on-harley_animated-FBX Boost");
		Assert.Equal ("Boost", Clip ("Fatguy-on-harley_animated-FBX"));
		Assert.True (Shown ("ParticleLeft") && Shown ("ParticleRight"));
		// After four seconds the boost particles are hidden and the second rider is back on Ride.
		Do ("wait 4");
		Assert.False (Shown ("ParticleLeft"));
		Assert.Equal ("Ride", Clip ("Tallguy-on-honda-cbr_animated-FBX"));
		Do ("hit Ai2Rider Tallguy-on-honda-cbr_animated-FBX1");
		Assert.Equal ("Kick", Clip ("Ai2Rider"));
		// The rival's Kick plays at double speed and gives way to Ride within 1.4 seconds.
		Assert.Equal (2, Find ("Ai2Rider").animation ["Kick"].speed);
		Do ("wait 1.4");
		Assert.Equal ("Ride", Clip ("Ai2Rider"));
	}

	/// <summary>
	/// Pausing freezes the bike, its control and the camera's audio; the clock holds during the
	/// three-second resume countdown and only then runs again.
	/// </summary>
	[Fact]
	public void PausingFreezesTheRideAndResumingFreesItThreeSecondsLater ()
	{
		Ride ();
		Do ("click GameController PausePanne", "wait 1");
		string clock = Label ("ClockLabel");
		Assert.Equal (RigidbodyConstraints.FreezeAll, Part<Rigidbody> ("Motorcycle").constraints);
		Assert.False (Part<MotorControl> ("Motorcycle").enabled || Part<AudioSource> ("Main Camera").enabled);
		Assert.True (Shown ("PausePanel"));
		Do ("click GameController waitForResume", "wait 2.9");
		Assert.Equal (clock, Label ("ClockLabel"));
		Assert.True (Shown ("ResumeCountDown") && !Shown ("PausePanel"));
		Do ("wait 0.2");
		Assert.True (Part<MotorControl> ("Motorcycle").enabled && Part<Clock> ("ClockLabel").enabled);
		// After resuming, the clock may only have moved forward, and by at most 5.
		Assert.InRange (int.Parse (Label ("ClockLabel")), int.Parse (clock), int.Parse (clock) + 5);
		Assert.Equal (RigidbodyConstraints.None, Part<Rigidbody> ("Motorcycle").constraints);
		Do ("click GameController Retry", "wait 1");
		Assert.Equal ("GameScene", Application.loadedLevelName);
		// Retry reloads GameScene, and 1 second later the clock reads between 0 and 25.
		Assert.InRange (int.Parse (Label ("ClockLabel")), 0, 25);
		Do ("click GameController Menu");
		Assert.Equal ("mainScene", Application.loadedLevelName);
	}

	/// <summary>
	/// Steps frame by frame until game over instead of waiting a fixed time, because the results
	/// only appear once the fall has played out.
	/// </summary>
	[Fact]
	public void TheResultsShowDistanceRiddenCashEarnedAndTotalCash ()
	{
		PlayerPrefs.SetInt ("cashColleted", 100);
		Ride ();
		Do ("wait 1", "hit Motorcycle RiskCar", "hit Motorcycle Barrier");
		while (!Shown ("GameOver"))
			Engine.Step (Program.FrameTime);
		Assert.True (Find ("Motorcycle").transform.position.z > 80);
		// The distance label is the bike's z position rounded down with M after it, so a z of 85.7
		// reads 85M.
		Assert.Equal (Mathf.FloorToInt (Find ("Motorcycle").transform.position.z) + "M", Label ("NM"));
		Assert.Equal ("10", Label ("CashEarned"));
		// 100 saved plus 10 from the one risky pass gives 110.
		Assert.Equal ("110", Label ("TotalCash"));
	}

	/// <summary>
	/// Two triggers in a row count once and show Environment1; two more, 5.1 seconds apart, go on
	/// to Environment2 and wrap round to Environment0.
	/// </summary>
	[Fact]
	public void TheSceneryChangesOncePerFiveSecondsAndCarsAreCleared ()
	{
		Ride ();
		Do ("hit Motorcycle PoinToNextNodeTrigger", "hit Motorcycle PoinToNextNodeTrigger");
		Assert.True (Shown ("Environment1") && !Shown ("Environment0") && !Shown ("Environment2"));
		for (int i = 0; i < 2; i++)
			Do ("wait 5.1", "hit Motorcycle PoinToNextNodeTrigger");
		Assert.True (Shown ("Environment0") && !Shown ("Environment2"));
		// Taxicab and newsvan are removed on contact, and the pickup when the ball hits it, while
		// RiskCar stays.
		Do ("hit Motorcycle Model_Cars_Taxicab", "hit Motorcycle Model_Cars_Public_Newsvan", "hit Motorcycle RiskCar", "hit Pickup Ball");
		Assert.Null (Find ("Model_Cars_Taxicab"));
		Assert.Null (Find ("Model_Cars_Public_Newsvan"));
		Assert.Null (Find ("Pickup"));
		Assert.True (Shown ("RiskCar"));
	}

	/// <summary>
	/// The menu panel appears between 0.9 and 1.1 seconds; Cash20 hides between 0.9 and 1.1 seconds
	/// after it appears, and RiskText between 1.1 and 2.1.
	/// </summary>
	[Fact]
	public void TimedObjectsHideAndShowOnTime ()
	{
		Do ("load mainScene", "wait 0.9");
		Assert.False (Shown ("MenuPanel"));
		Do ("wait 0.2");
		Assert.True (Shown ("MenuPanel"));
		Ride ();
		Do ("click GameController Cash20Plus", "hit Motorcycle RiskCar", "wait 0.9");
		Assert.True (Shown ("Cash20") && Shown ("RiskText"));
		Do ("wait 0.2");
		Assert.False (Shown ("Cash20"));
		Do ("wait 1");
		Assert.False (Shown ("RiskText"));
	}

	/// <summary>
	/// One load checks several scene props after 0.1 seconds with a tilt of 0.5, and then the
	/// screen effect each scene's camera renders through.
	/// </summary>
	[Fact]
	public void PropsSpinFaceScrollAndFollowTheTilt ()
	{
		Do ("load GameScene", "tilt 0.5", "wait 0.1");
		Assert.Equal (0.55f, Find ("Coin").transform.eulerAngles.y, 2);
		Assert.Equal (60, Find ("Wheel").transform.eulerAngles.y, 2);
		Vector3 facing = Find ("Billboard").transform.rotation * Vector3.forward + Find ("Main Camera").transform.rotation * Vector3.forward;
		Assert.Equal (0, facing.magnitude, 3);
		Assert.Equal (0.05f, Part<Renderer> ("Road").material.mainTextureOffset.y, 3);
		Assert.True (Part<Rigidbody> ("Ball").velocity.x > 0);
		Assert.Equal (4.9f, Physics.gravity.x, 3);
		Assert.False (Part<CharacterController> ("Motorcycle").enabled);
		Assert.Equal ("SepiaToneEffect", Part<UnityEngine.Camera> ("Main Camera").targetTexture.material.name);
		Do ("load mainScene", "wait 0.1");
		Assert.Equal ("TwirlEffect", Part<UnityEngine.Camera> ("Main Camera").targetTexture.material.name);
		Do ("load Gameplay", "wait 0.1");
		Assert.Equal ("VortexEffect", Part<UnityEngine.Camera> ("Main Camera").targetTexture.material.name);
	}

	/// <summary>
	/// Keeps each label value only when it differs from the last one kept, so the list is the order
	/// of distinct countdown texts.
	/// </summary>
	[Fact]
	public void TheRaceCountsDownThenShowsTheHudAndTheTimer ()
	{
		Do ("load Gameplay");
		List<string> shown = new List<string> ();
		for (int i = 0; i < 260; i++) {
			Engine.Step (Program.FrameTime);
			if (shown.Count == 0 || shown [shown.Count - 1] != Label ("CountDown"))
				shown.Add (Label ("CountDown"));
			// At frame 240 the countdown is still running, so the HUD and GUI_Controller must
			// still be off.
			if (i == 240)
				Assert.False (Part<GUI_Controller> ("Player").enabled || Shown ("HUD"));
		}
		Assert.Equal (new[] { "3", "2", "1", "0", "GO", "" }, shown);
		Assert.True (Shown ("HUD") && Part<GUI_Controller> ("Player").enabled);
		Assert.Equal ("30", Label ("TimeGame"));
	}

	/// <summary>
	/// Two checkpoints in a row add 30 once, so 30 becomes 60; only the fourth counted checkpoint
	/// shows WinTicket and stops the bike.
	/// </summary>
	[Fact]
	public void EachCheckpointAddsThirtySecondsOncePerFiveAndTheFourthWins ()
	{
		Do ("load Gameplay", "wait 5.1", "hit Motorcycle CheckPoint", "hit Motorcycle CheckPoint", "wait 0.1");
		Assert.Equal ("60", Label ("TimeGame"));
		for (int i = 0; i < 2; i++)
			Do ("wait 5.1", "hit Motorcycle CheckPoint");
		Assert.False (Shown ("WinTicket"));
		Do ("wait 5.1", "hit Motorcycle CheckPoint");
		Assert.True (Shown ("WinTicket") && !Shown ("HUD"));
		Assert.Equal (0, Part<MotorControl> ("Motorcycle").accel);
		Assert.False (Part<MotorGUI> ("Motorcycle").enabled || Part<GUI_Controller> ("Player").enabled);
	}

	/// <summary>
	/// The race ends between 35 and 36.1 seconds after the load, covering the countdown plus the
	/// timer that starts at 30.
	/// </summary>
	[Fact]
	public void TheRaceIsOverWhenTheTimeRunsOut ()
	{
		Do ("load Gameplay", "wait 35");
		Assert.False (Shown ("GameOverTicket"));
		Do ("wait 1.1");
		Assert.True (Shown ("GameOverTicket") && !Shown ("HUD"));
		Assert.Equal (0, Part<MotorControl> ("Motorcycle").accel);
		Assert.False (Part<MotorGUI> ("Motorcycle").enabled || Part<GUI_Controller> ("Player").enabled);
	}

	/// <summary>
	/// Pause sets the time scale to 0, so the timer stops, and starts Heyzap; after resuming, the
	/// timer moves on within 1.1 seconds.
	/// </summary>
	[Fact]
	public void PausingTheRaceStopsTimeAndStartsHeyzapAndRetryAndMenuLoad ()
	{
		Do ("load Gameplay", "wait 6", "click GAMECONTROLLER PauseButton", "wait 2");
		string left = Label ("TimeGame");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shown ("PauseTicket") && !Shown ("PauseBtn"));
		Assert.NotNull (Part<HayCaLL> ("GAMECONTROLLER"));
		Assert.Contains ("Heyzap: started", said.ToString ());
		Do ("click GAMECONTROLLER ResumeButton", "wait 1.1");
		Assert.True (Part<MotorGUI> ("Motorcycle").enabled && Shown ("HUD"));
		Assert.NotEqual (left, Label ("TimeGame"));
		Do ("click GAMECONTROLLER Retry");
		Assert.Equal ("Gameplay", Application.loadedLevelName);
		Do ("click GAMECONTROLLER LoadMain");
		// LoadMain loads MainMenu, a scene separate from mainScene, and its UI Root must be shown.
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.True (Shown ("UI Root"));
	}

	/// <summary>
	/// Holding Gas for 1 second reaches a speed of 10.
	/// </summary>
	[Fact]
	public void TheKeyboardBikeSpeedsUpBrakesLeansAndTurns ()
	{
		Do ("load Gameplay", "key Gas down", "wait 1");
		Assert.Equal (10, Part<Rigidbody> ("KeyboardBike").velocity.magnitude, 2);
		Do ("key Brake down", "axis X 1", "wait 0.1");
		Assert.Equal (2, Part<Rigidbody> ("KeyboardBike").drag);
		// With the steering axis at 1 the bike leans to 348 degrees, 12 degrees the other way, and
		// turns, while its forward direction stays level.
		Assert.Equal (348, Find ("KeyboardBike").transform.eulerAngles.z, 1);
		Assert.True (Find ("KeyboardBike").transform.eulerAngles.y > 0);
		Assert.Equal (0, Find ("KeyboardBike").transform.TransformDirection (Vector3.forward).y, 3);
		// Releasing the brake sets drag back from 2 to 0.
		Do ("key Gas up", "key Brake up", "wait 0.1");
		Assert.Equal (0, Part<Rigidbody> ("KeyboardBike").drag);
	}
}
