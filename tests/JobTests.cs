/*
 * Drives the game's scripts on the stubbed engine, one behaviour per test. Each test builds tagged
 * objects with Make and wires their fields. It then delivers trigger entries with Enter and
 * advances time with Play or SceneManager.Step. Finally it checks activeSelf flags, PlayerPrefs,
 * Time.timeScale or transforms. The constructor resets the engine's shared static state before
 * each test.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so these run one at a time, each from a fresh scene.
public class JobTests {
	/// <summary>
	/// Scenes are replaced before LoadLevel(0), because LoadLevel runs the builder at that index.
	/// The load destroys every object left by an earlier test and runs OnDisable where those
	/// objects were active, which also clears static flags such as textshowingagain.whitecar.
	/// </summary>
	public JobTests () {
		SceneManager.scenes = new() { () => { }, () => { } };
		Application.LoadLevel (0);
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
	}

	/// <summary>
	/// The name equals the tag. Setting a fresh, script-less object inactive triggers no messages.
	/// </summary>
	static GameObject Make (string tag = "Untagged", bool active = true) {
		var g = new GameObject (tag) { tag = tag };
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// A new object with the given tag carries the collider, which goes to OnTriggerEnter of each
	/// enabled script on the trigger. That object stays in the scene until the next load, so tag
	/// lookups can find it.
	/// </summary>
	static void Enter (GameObject trigger, string tag) {
		trigger.SendMessage ("OnTriggerEnter", Make (tag).AddComponent<Collider> ());
	}

	// "1" for each object shown, "0" for each hidden.
	static string Shown (params GameObject[] objects) {
		// Reads activeSelf, not activeInHierarchy: shown, hidden, shown gives "101".
		return string.Concat (Array.ConvertAll (objects, g => g.activeSelf ? "1" : "0"));
	}

	/// <summary>
	/// Whole-second frames, so Play(3) advances Time.time by 3 over three Update rounds.
	/// </summary>
	static void Play (int seconds) {
		for (int i = 0; i < seconds; i++) SceneManager.Step (1);
	}

	static TextChecking Labels () {
		var labels = Make ().AddComponent<TextChecking> ();
		labels.tEXTThreeHundred = Make (active: false);
		labels.tEXTFiveHundred = Make (active: false);
		labels.tEXTThousand = Make (active: false);
		labels.ControlPanel = Make (active: false);
		return labels;
	}

	/// <summary>
	/// Output is redirected first, so the print calls in the scripts' Starts land in the returned
	/// string. One frame runs those Starts.
	/// </summary>
	static string AdRequests () {
		var output = new StringWriter ();
		Console.SetOut (output);
		Make ().AddComponent<CallingAds> ();
		Labels ();
		Make ().AddComponent<UiC_Controller> ();
		Play (1);
		return output.ToString ();
	}

	[Fact]
	public void ChooseAndLoadALevel () {
		var levels = new GameObject[3];
		// Builds three levels and a LevelManager whenever scene 1 loads.
		SceneManager.scenes[1] = () => {
			for (int i = 0; i < 3; i++) levels[i] = Make ();
			Make ().AddComponent<LevelManager> ().Levels = levels;
		};
		Make ().AddComponent<LevelSelection> ().SelectLevel (2);
		Play (1);
		Assert.Equal (2, PlayerPrefs.GetInt ("CurentLevel"));
		Assert.Equal (1, Application.loadedLevel);
		// Choosing level 2 of three is expected to show only the middle one.
		Assert.Equal ("010", Shown (levels));
	}

	[Fact]
	public void UnlockTheNextLevel () {
		// Loading scene 1 first lets the final check see Pause.Next switch back to scene 0.
		Application.LoadLevel (1);
		PlayerPrefs.SetInt ("CurentLevel", 3);
		var ui = Make ().AddComponent<UiC_Controller> ();
		ui.CompleteLevelNum = 3;
		// Starting with CurentLevel 3 leaves CompleteLevel at 3; NextButton then raises it to 4.
		Play (1);
		Assert.Equal (3, PlayerPrefs.GetInt ("CompleteLevel"));
		ui.NextButton ();
		Assert.Equal (4, PlayerPrefs.GetInt ("CompleteLevel"));
		PlayerPrefs.SetInt ("CurentLevel", 4);
		// Setting timeScale to 0 shows that Next restores it to 1. Next works here even though
		// this Pause's Start never ran.
		Time.timeScale = 0;
		Make ().AddComponent<Pause> ().Next ();
		Assert.Equal (5, PlayerPrefs.GetInt ("CompleteLevel"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ReplayUnlocksNothingAndProgressIsSeededOnce () {
		// CompleteLevel is saved as 5 before any Start runs and is expected to survive both Starts
		// and both Next calls, since level 1 is below it.
		PlayerPrefs.SetInt ("CompleteLevel", 5);
		PlayerPrefs.SetInt ("CurentLevel", 3);
		var ui = Make ().AddComponent<UiC_Controller> ();
		var pause = Make ().AddComponent<Pause> ();
		ui.CompleteLevelNum = pause.CompleteLevelNum = 1;
		Play (1);
		ui.NextButton ();
		pause.Next ();
		Assert.Equal (5, PlayerPrefs.GetInt ("CompleteLevel"));
	}

	[Fact]
	public void PauseAndMenus () {
		int built = 0;
		// Counts the builds of scene 1: this load, Retry and Resart make three.
		SceneManager.scenes[1] = () => built++;
		Application.LoadLevel (1);
		var pause = Make ().AddComponent<Pause> ();
		pause.PauseMenu = Make (active: false);
		pause.SetPause ();
		Assert.Equal (("1", 0f), (Shown (pause.PauseMenu), Time.timeScale));
		pause.Resume ();
		Assert.Equal (("0", 1f), (Shown (pause.PauseMenu), Time.timeScale));
		// Retry reloads scene 1 and destroys pause, so ui is created in the rebuilt scene.
		pause.Retry ();
		var ui = Make ().AddComponent<UiC_Controller> ();
		ui.PausePanel = Make (active: false);
		ui.PauseButtonClick ();
		Assert.Equal ("1", Shown (ui.PausePanel));
		ui.Resume ();
		Assert.Equal ("0", Shown (ui.PausePanel));
		ui.Resart ();
		Assert.Equal ((1, 3), (Application.loadedLevel, built));
		Time.timeScale = 0;
		ui.MainMenu ();
		Assert.Equal ((0, 1f), (Application.loadedLevel, Time.timeScale));
	}

	static GameComplete Finish () {
		var finish = Make ().AddComponent<GameComplete> ();
		finish.CompleteImage = Make (active: false);
		finish.cooldown = finish.CompleteImage.AddComponent<Image> ();
		// With waitTime 2, half a second's worth of fill per second is expected: 0.5 after one
		// second.
		finish.waitTime = 2;
		finish.Cam = Make (active: false);
		finish.CompleteGameP = Make (active: false);
		return finish;
	}

	[Fact]
	public void FinishALevel () {
		var finish = Finish ();
		var bus = Make ("CityBus");
		// A Bus entry must not start the finish.
		Enter (finish.gameObject, "Bus");
		Assert.Equal ("0", Shown (finish.CompleteImage));
		Enter (finish.gameObject, "Player");
		Assert.True (finish.CompleteImage.activeSelf);
		Play (1);
		Assert.Equal (0.5f, finish.cooldown.fillAmount, 3);
		Play (1);
		// At 2 s the image and the CityBus are hidden and the camera shows; the panel follows
		// between 4 s and 5 s.
		Assert.Equal ("001", Shown (finish.CompleteImage, bus, finish.Cam));
		Play (2);
		Assert.False (finish.CompleteGameP.activeSelf);
		Play (1);
		Assert.True (finish.CompleteGameP.activeSelf);
		var end = Make ().AddComponent<GameCompletePanel> ();
		end.GameComplete = Make (active: false);
		Enter (end.gameObject, "Player");
		Assert.True (end.GameComplete.activeSelf);
	}

	[Fact]
	public void PauseHoldsBackTheFinish () {
		var finish = Finish ();
		Make ("CityBus");
		var pause = Make ().AddComponent<Pause> ();
		pause.PauseMenu = Make ();
		Enter (finish.gameObject, "Player");
		// With timeScale 0, Step adds zero to Time.time. Invokes never come due and the fill stays
		// 1 through ten frames, then all resume after Resume.
		pause.SetPause ();
		Play (10);
		Assert.False (finish.Cam.activeSelf);
		Assert.Equal (1f, finish.cooldown.fillAmount);
		pause.Resume ();
		Play (5);
		Assert.True (finish.CompleteGameP.activeSelf);
	}

	[Fact]
	public void CheckpointAndDoors () {
		var point = Make ().AddComponent<FirstPoint> ();
		// The point refers to its own object, which the test expects hidden by 6 s.
		point.First_Point = point.gameObject;
		point.CompleteImage = Make (active: false);
		point.cooldown = point.CompleteImage.AddComponent<Image> ();
		point.waitTime = 2;
		point.Camera = Make (active: false);
		point.DoorDetection = Make (active: false);
		var bus = Make ("CityBus");
		Enter (point.gameObject, "Player");
		Assert.True (point.CompleteImage.activeSelf);
		Play (1);
		Assert.Equal (0.5f, point.cooldown.fillAmount, 3);
		Play (2);
		// At 3 s the door detection and camera show and the bus hides. At 6 s the bus is back and
		// the camera and point are gone.
		Assert.Equal ("101", Shown (point.DoorDetection, bus, point.Camera));
		Play (3);
		Assert.Equal ("100", Shown (bus, point.Camera, point.gameObject));

		var doors = Make ().AddComponent<ColliderForDoors> ();
		doors.DoorOpenning = Make (active: false);
		doors.PreviousDoors = Make ();
		doors.SecondPoint = Make (active: false);
		Enter (doors.gameObject, "Player");
		Assert.Equal ("101", Shown (doors.DoorOpenning, doors.PreviousDoors, doors.SecondPoint));
		// The implicit bool is false once the doors object is destroyed.
		Assert.False (doors.gameObject);
	}

	[Theory]
	[InlineData ("Soldier", "100")]
	[InlineData ("Fail", "010")]
	[InlineData ("GameFail", "001")]
	[InlineData ("Player", "000")]
	public void FailOnAHazard (string tag, string shown) {
		// All three scripts share one object, so each entry reaches every one of them. Each reacts
		// to its own tag, and Player to none.
		var hazard = Make ();
		var a = hazard.AddComponent<FailSoldier> ();
		var b = hazard.AddComponent<FailWater> ();
		var c = hazard.AddComponent<TrucksDetector> ();
		a.FailPanel = Make (active: false);
		b.FailPanel_ = Make (active: false);
		c.GameFail = Make (active: false);
		Enter (hazard, tag);
		Assert.Equal (shown, Shown (a.FailPanel, b.FailPanel_, c.GameFail));
	}

	[Fact]
	public void PointTheArrowAtTheEnd () {
		var end = Make ("EndPoint");
		end.transform.position = new Vector3 (3, 0, 4);
		// Tags compare case-sensitively, so ArrowTowardsEndPoint can target this lowercase one
		// below the origin.
		Make ("endpoint").transform.position = new Vector3 (0, -2, 0);
		var arrow = Make ().AddComponent<Arrow_> ().transform;
		var other = Make ().AddComponent<ArrowTowardsEndPoint> ().transform;
		Play (1);
		// From the origin, (3,0,4) has length 5, so the forward vector is (0.6, 0, 0.8).
		Assert.Equal ((0.6f, 0f, 0.8f), (MathF.Round (arrow.forward.x, 3), MathF.Round (arrow.forward.y, 3), MathF.Round (arrow.forward.z, 3)));
		Assert.Equal (-1f, other.forward.y, 3);
		end.transform.position = new Vector3 (-5, 0, 0);
		// The arrow re-aims each frame: an end point at (-5,0,0) turns forward to (-1,0,0).
		Play (1);
		Assert.Equal (-1f, arrow.forward.x, 3);
	}

	[Fact]
	public void PickTheTruckAndPlaceIt () {
		var init = Make ().AddComponent<TruckInitializer> ();
		init.Truck1 = Make ();
		init.Truck2 = Make (active: false);
		init.Truck3 = Make (active: false);
		Make ().AddComponent<A1> ();
		Make ().AddComponent<b2> ();
		var place = Make ().AddComponent<settingCarPosition> ();
		place.Truck = init.Truck1;
		var spawn = Make ("spawnpoint").transform;
		spawn.position = new Vector3 (1, 2, 3);
		spawn.rotation = new Quaternion (0, 1, 0, 0);
		SceneManager.Step (0.05f);
		// After one 0.05 s frame only Truck2 shows and nothing is placed yet.
		Assert.Equal ("010", Shown (init.Truck1, init.Truck2, init.Truck3));
		Assert.Equal (0f, place.Truck.transform.position.x);
		init.Truck1.SetActive (true);
		SceneManager.Step (0.1f);
		Assert.True (init.Truck1.activeSelf);
		var placed = place.Truck.transform;
		// After reactivation and a 0.1 s frame, the truck takes the spawn point's position and its
		// rotation y of 1.
		Assert.Equal ((1f, 2f, 3f, 1f), (placed.position.x, placed.position.y, placed.position.z, placed.rotation.y));
		Make ().AddComponent<c3> ();
		Play (1);
		Assert.Equal ("001", Shown (init.Truck1, init.Truck2, init.Truck3));
	}

	[Fact]
	public void PriceLabels () {
		var labels = Labels ();
		// Created inactive, so OnEnable runs only at SetActive(true) below.
		var yellow = Make (active: false).AddComponent<textshowing> ().gameObject;
		var white = Make (active: false).AddComponent<textshowingagain> ().gameObject;
		yellow.SetActive (true);
		Play (1);
		// The yellow car is expected to show the 300 and 1000 labels; the white car shows the 500
		// label.
		Assert.Equal ("101", Shown (labels.tEXTThreeHundred, labels.tEXTFiveHundred, labels.tEXTThousand));
		yellow.SetActive (false);
		white.SetActive (true);
		Play (1);
		Assert.Equal ("010", Shown (labels.tEXTThreeHundred, labels.tEXTFiveHundred, labels.tEXTThousand));
		labels.Control_ ();
		Assert.True (labels.ControlPanel.activeSelf);
	}

	[Fact]
	public void PanelsThatHideOthers () {
		var panel = Make (active: false);
		// All three scripts share an inactive panel, so activating it runs their OnEnable
		// together.
		var buy = panel.AddComponent<BuyButtonEnable> ();
		var controls = panel.AddComponent<ControlsDisable> ();
		var trailer = panel.AddComponent<TrailerOn> ();
		buy.Buttons = Make ();
		controls.MobileControls = Make ();
		trailer.TrailerSetOn = Make (active: false);
		panel.SetActive (true);
		Assert.Equal ("001", Shown (buy.Buttons, controls.MobileControls, trailer.TrailerSetOn));
		panel.SetActive (false);
		trailer.TrailerSetOn.SetActive (false);
		Assert.True (buy.Buttons.activeSelf);
		panel.SetActive (true);
		Assert.True (trailer.TrailerSetOn.activeSelf);
		// Destroy deactivates the panel first, so the OnDisable handlers reshow the buttons and
		// controls.
		GameObject.Destroy (panel);
		Assert.Equal ("11", Shown (buy.Buttons, controls.MobileControls));
	}

	[Fact]
	public void Ads () {
		// Created before AdRequests, so Awake sets IntegrationManager.Instance before the other
		// scripts Start. Two interstitials and a banner are expected.
		Make ().AddComponent<IntegrationManager> ();
		var output = AdRequests ();
		Assert.Equal (2, output.Split ("interstitial requested").Length - 1);
		Assert.Contains ("banner requested", output);
	}

	[Fact]
	public void NoAdsWithoutIntegrationManager () {
		// Instance still refers to the destroyed manager, whose implicit bool is false; nothing
		// must be requested.
		GameObject.Destroy (Make ().AddComponent<IntegrationManager> ().gameObject);
		var output = AdRequests ();
		Assert.DoesNotContain ("requested", output);
	}

	static (SettingsLoader, Kino.Bloom) Settings (bool tagged) {
		var settings = Make ().AddComponent<SettingsLoader> ();
		settings.AmbiantSound = Make ().AddComponent<AudioSource> ();
		settings.overlay = Make ();
		// A tagged camera is reached through Camera.main. Otherwise it is handed over in
		// mainCamera.
		var camera = Make (tagged ? "MainCamera" : "Untagged").AddComponent<Camera> ();
		if (!tagged) settings.mainCamera = camera;
		return (settings, camera.gameObject.AddComponent<Kino.Bloom> ());
	}

	[Fact]
	public void ApplySavedSettings () {
		foreach (var key in new[] { "AmbientSound", "Overlay", "Bloom" }) PlayerPrefs.SetInt (key, 3);
		var (settings, bloom) = Settings (true);
		// Bloom starts off, so turning it on must come from the saved value 3.
		bloom.enabled = false;
		SceneManager.Step (1);
		Assert.Equal ((true, true, true), (settings.AmbiantSound.isPlaying, settings.overlay.activeSelf, bloom.enabled));
	}

	[Fact]
	public void SettingsOtherThanThreeTurnOff () {
		// Only Bloom is saved, and as 2. The others read 0 from GetInt, so all three settings are
		// off, including the sound that was already playing.
		PlayerPrefs.SetInt ("Bloom", 2);
		var (settings, bloom) = Settings (false);
		settings.AmbiantSound.Play ();
		SceneManager.Step (1);
		Assert.Equal ((false, false, false), (settings.AmbiantSound.isPlaying, settings.overlay.activeSelf, bloom.enabled));
	}

	[Fact]
	public void CountClicks () {
		var clicks = Make ().AddComponent<checkingplayerprefs> ();
		clicks.setingscore ();
		clicks.setingscore ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Score_"));
		// Inactive until both scripts are added, so both read their values in OnEnable, after the
		// two clicks.
		var reader = Make (active: false);
		var score = reader.AddComponent<onenabling> ();
		var level = reader.AddComponent<complete> ();
		reader.SetActive (true);
		Assert.Equal ((2, 2), (score.scored, level.LevelNum));
	}
}
