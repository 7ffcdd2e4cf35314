// The start: does the engine's part of loading the game's two scenes, building in code the objects
// that the scene files would hold, wired as the Inspector would, and plays the main flow on the
// engine's stand-in in stubs/.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the objects that the scene builders create, so Main can inspect them after each load. A
/// later load of the same scene overwrites these fields with fresh objects.
/// </summary>
static class Example {
	static LevelSelection menu;
	static UiC_Controller controller;
	static GameObject[] levels;
	static GameObject truck, arrow, finish, panel;

	/// <summary>
	/// The GameObject constructor adds the object to the current scene, so the next
	/// Application.LoadLevel destroys it. Scripts added to an object made inactive get Awake but no
	/// OnEnable.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", GameObject parent = null, bool active = true) {
		var g = new GameObject (name) { tag = tag };
		if (parent) g.transform.SetParent (parent.transform);
		g.SetActive (active);
		return g;
	}

	static void Menu () {
		menu = Make ("Menu").AddComponent<LevelSelection> ();
	}

	static void Game () {
		var manager = Make ("LevelManager").AddComponent<LevelManager> ();
		manager.Levels = levels = new GameObject[2];
		for (int i = 0; i < levels.Length; i++) {
			levels[i] = Make ("Level " + (i + 1));
			// Level i gets its spawn point at (10i + 5, 0, 0) and its end point at (10i + 30, 0,
			// 40): level 1 gets (5,0,0) and (30,0,40), level 2 gets (15,0,0) and (40,0,40).
			Make ("SpawnPoint", "spawnpoint", levels[i]).transform.position = new Vector3 (10 * i + 5, 0, 0);
			Make ("EndPoint", "EndPoint", levels[i]).transform.position = new Vector3 (10 * i + 30, 0, 40);
		}
		truck = Make ("Truck", "Player");
		// Main later passes this collider to the finish's OnTriggerEnter.
		truck.AddComponent<Collider> ();
		truck.AddComponent<settingCarPosition> ().Truck = truck;
		arrow = Make ("Arrow");
		arrow.AddComponent<Arrow_> ();
		Make ("Bus", "CityBus");
		finish = Make ("Finish");
		var complete = finish.AddComponent<GameComplete> ();
		complete.CompleteImage = Make ("CompleteImage", active: false);
		complete.cooldown = complete.CompleteImage.AddComponent<Image> ();
		complete.Cam = Make ("Cam", active: false);
		complete.CompleteGameP = panel = Make ("CompletePanel", active: false);
		controller = Make ("UI").AddComponent<UiC_Controller> ();
		controller.CompleteLevelNum = 1;
		controller.PausePanel = Make ("PausePanel", active: false);
		Make ("Ads").AddComponent<IntegrationManager> ();
	}

	/// <summary>
	/// Steps in half-second frames, so 0.5 runs one frame and 5.5 runs eleven.
	/// </summary>
	static void Play (float seconds) {
		for (float t = 0; t < seconds; t += 0.5f) SceneManager.Step (0.5f);
	}

	static void Main () {
		SceneManager.scenes.Add (Menu);
		SceneManager.scenes.Add (Game);
		// Destroys every existing object and runs builder 0, Menu.
		Application.LoadLevel (0);
		Play (0.5f);
		// Loading scene 1 destroys the menu object; the field points at a live menu again only
		// after MainMenu reloads scene 0 and Menu reassigns it.
		menu.SelectLevel (1);
		Play (1f);
		Console.WriteLine ($"Picked level 1: CurentLevel {PlayerPrefs.GetInt ("CurentLevel")}, scene {Application.loadedLevel}, level 1 active {levels[0].activeSelf}, level 2 active {levels[1].activeSelf}");
		// Takes the first active EndPoint-tagged object in creation order, so an inactive level's
		// end point is skipped.
		var end = GameObject.FindGameObjectWithTag ("EndPoint").transform.position;
		Console.WriteLine ($"Truck at {truck.transform.position}; arrow faces {arrow.transform.forward}, end point at {end}");
		// The stub simulates no physics, so the trigger entry is sent by hand to each enabled
		// script on the finish object.
		finish.SendMessage ("OnTriggerEnter", truck.GetComponent<Collider> ());
		Console.WriteLine ("Truck enters the finish");
		Play (5.5f);
		Console.WriteLine ($"After 5.5 s: bus hidden {GameObject.FindGameObjectWithTag ("CityBus") == null}, completion panel shown {panel.activeSelf}");
		controller.NextButton ();
		controller.MainMenu ();
		Console.WriteLine ($"Next and Main Menu: CompleteLevel {PlayerPrefs.GetInt ("CompleteLevel")}, scene {Application.loadedLevel}");
		menu.SelectLevel (2);
		Play (1f);
		Console.WriteLine ($"Picked level 2: level 1 active {levels[0].activeSelf}, level 2 active {levels[1].activeSelf}, truck at {truck.transform.position}");
	}
}
