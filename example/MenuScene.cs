using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part for the menu scene: lays out the objects that MenuPage finds by name, calls
/// Awake and Start, and turns a click on a named button into a mouse-down over its collider.
/// </summary>
public static class MenuScene {
	public const string sceneName = "Menu";
	public static MenuPage menu;
	// Every object of the menu scene by name, the inactive ones too, which GameObject.Find can't see.
	public static Dictionary<string, GameObject> objects;

	static readonly string[] faded = { "menupage", "settingpage", "storepage", "selectlevel", "upgrade", "Fog Parent2", "Fog Parent3", "Fog Parent4", "Fog Parent5", "Levels", "flightunlock1", "flightunlock2", "flightunlock3", "flightunlock4" };
	static readonly string[] switched = { "PrewBtn", "NextBtn", "Lock2", "Lock3", "Lock4", "Lock5", "Lock6", "Lock7", "Lock8", "Lock9", "Lock10", "flightunlock1", "flightunlock2", "flightunlock3", "flightunlock4" };
	static readonly string[] found = { "AirplanesAll", "Camstratposs", "CamMenuposs", "Camsetposs", "Camstoreposs", "Camlvlposs", "Camupgposs" };
	// Each button's collider stands at screen point (its index, 0).
	static readonly string[] buttons = { "SettingBtn", "SetHomeBtn", "uHomeBtn", "StoreBtn", "StoHomeBtn", "PlayBtn", "SLHomeBtn", "unlockall", "unlockall2", "SLMoregamesBtn", "uMoregamesBtn", "StoMoreGamesBtn", "SetMoreGamesBtn", "MoreGames", "buyBtn1", "buyBtn2", "buyBtn3", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "level10", "PrewBtn", "NextBtn", "uPrewBtn", "uNextBtn", "planeHit1", "planeHit2", "planeHit3", "planeHit4", "planeHit5", "flightunlock1" };

	/// <summary>
	/// Loads a fresh menu scene, all of it active, and starts MenuPage on it.
	/// </summary>
	public static void Load () {
		Application.LoadLevel(sceneName);
		objects = new Dictionary<string, GameObject>();
		foreach(string name in faded.Concat(switched).Concat(found).Concat(buttons).Distinct()) {
			objects[name] = new GameObject(name);
		}
		for(int i = 0; i < buttons.Length; i++) {
			objects[buttons[i]].AddComponent<Collider>().screenPoint = new Vector3(i, 0, 0);
		}
		objects["Camstratposs"].transform.position = new Vector3(0, 2, -40);
		objects["CamMenuposs"].transform.position = new Vector3(1, 3, -10);
		objects["Camsetposs"].transform.position = new Vector3(20, 5, -12);
		objects["Camstoreposs"].transform.position = new Vector3(-20, 6, -14);
		objects["Camlvlposs"].transform.position = new Vector3(2, 4, 10);
		objects["Camupgposs"].transform.position = new Vector3(-56, 10, 30);
		objects["Levels"].transform.position = new Vector3(-56.2f, 0, 0);

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = objects["Camstratposs"].transform.position;
		GameObject managers = new GameObject("Managers");
		managers.AddComponent<IntegerAdsManager>();
		managers.AddComponent<IntegerInApps>();
		menu = new GameObject("MenuPage").AddComponent<MenuPage>();
		menu.cam = camera.AddComponent<Camera>();
		menu.gameObject.SendMessage("Start");
	}

	/// <summary>
	/// One frame with the mouse down over the named object. A name with no collider hits nothing.
	/// When the click loads the Loading scene, that scene is played too.
	/// </summary>
	public static void Click (string name) {
		Input.mousePosition = new Vector3(Array.IndexOf(buttons, name), 0, 0);
		Input.leftButtonDown = true;
		menu.gameObject.SendMessage("Update");
		Input.leftButtonDown = false;
		if(Application.loadedLevelName == "Loading") {
			new GameObject("Loading").AddComponent<Loading>().gameObject.SendMessage("Start");
		}
	}

	/// <summary>
	/// One line of what shows after a step: camera, pages, strip, switched objects and selection.
	/// </summary>
	public static string Describe (string step) {
		Transform camera = menu.cam.transform;
		return string.Format(CultureInfo.InvariantCulture, "{0}: camera ({1:0.##}, {2:0.##}, {3:0.##}) rotation ({4:0.##}, {5:0.##}, {6:0.##}); shows {7}; strip x {8:0.##}; active {9}; level {10}, aircraft {11}",
			step, camera.position.x, camera.position.y, camera.position.z, camera.eulerAngles.x, camera.eulerAngles.y, camera.eulerAngles.z,
			string.Join(", ", faded.Where(name => objects[name].activeSelf && objects[name].alpha > 0)),
			objects["Levels"].transform.position.x,
			string.Join(", ", switched.Where(name => objects[name].activeSelf)),
			MenuPage.currentLevel, MenuPage.planenumber);
	}

	/// <summary>
	/// Key=Value words are saved before the scene loads, fromlvlcompage opens on the level select,
	/// back closes the more-games overlay, and every other word is a click.
	/// </summary>
	static void Main (string[] args) {
		foreach(string word in args.Where(word => word.Contains('='))) {
			string[] pair = word.Split('=', 2);
			if(int.TryParse(pair[1], out int number)) {
				PlayerPrefs.SetInt(pair[0], number);
			}else{
				PlayerPrefs.SetString(pair[0], pair[1]);
			}
		}
		MenuPage.fromlvlcompage = args.Contains("fromlvlcompage");
		Load();
		Console.WriteLine(Describe("Start"));
		foreach(string word in args.Where(word => !word.Contains('=') && word != "fromlvlcompage")) {
			if(word == "back") {
				IntegerAdsManager.Instance.IsMoreGamesShowing = false;
			}else{
				Click(word);
			}
			Console.WriteLine(Describe(word));
			if(Application.loadedLevelName != sceneName) {
				break;
			}
		}
	}
}
