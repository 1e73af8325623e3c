/*
 * Drives the menu scene the way the example does: each test has MenuScene load a fresh scene,
 * clicks buttons by name, and then checks the camera position, page alphas, active objects, saved
 * PlayerPrefs and console output. The scene objects, PlayerPrefs and MenuPage's static fields all
 * outlive a single test, so the constructor resets the fields that Start does not. Printed
 * captures what print and WriteLine write while a step runs, which is how the ad and purchase
 * calls are observed.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in engine is one static scene, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the menu scene does, run as the example runs it: MenuScene loads the scene and clicks.
/// </summary>
public class MenuPageTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test and stops saved
	/// progress or the fromlvlcompage flag from carrying over from the previous one.
	/// </summary>
	public MenuPageTests () {
		PlayerPrefs.DeleteAll();
		MenuPage.fromlvlcompage = false;
	}

	/// <summary>
	/// Clicks run in the given order after the load, so a test can reach a page with a chain such
	/// as PlayBtn, level1, uNextBtn.
	/// </summary>
	static void Load (params string[] clicks) {
		MenuScene.Load();
		Click(clicks);
	}

	static void Click (params string[] clicks) {
		foreach(string name in clicks) {
			MenuScene.Click(name);
		}
	}

	/// <summary>
	/// The console is restored in finally, so a failing step inside act does not leave later output
	/// captured.
	/// </summary>
	static string Printed (Action act) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			act();
		}finally{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	/// <summary>
	/// Reads MenuScene.objects instead of GameObject.Find, so inactive objects can be checked too.
	/// Each Load builds new objects, so a lookup made before a Load refers to the old scene.
	/// </summary>
	static GameObject Scene (string name) {
		return MenuScene.objects[name];
	}

	/// <summary>
	/// A page counts as shown when its alpha is above zero. That is what FadeTo sets, and
	/// activeSelf is not looked at.
	/// </summary>
	static bool Shows (string name) {
		return Scene(name).alpha > 0;
	}

	/// <summary>
	/// Vector3 is a struct, so each read returns a copy; the more-games test relies on this to keep
	/// the position from before its clicks.
	/// </summary>
	static Vector3 Camera {
		get { return MenuScene.menu.cam.transform.position; }
	}

	static Vector3 Anchor (string name) {
		return Scene(name).transform.position;
	}

	[Fact]
	public void OpeningTheMenuShowsTheMenuPageAndResetsTheSelection () {
		// These are set before loading so the asserts below show that opening the menu resets them
		// to 1, 1 and 0.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 3);
		MenuPage.currentLevel = 4;
		MenuPage.planenumber = 3;
		MenuPage.lvlcoins = 9;
		string printed = Printed(() => MenuScene.Load());
		Assert.Contains("Ad shown: MENU", printed);
		Assert.Equal(Anchor("CamMenuposs").z, Camera.z);
		Assert.True(Shows("menupage"));
		Assert.All(new[] { "settingpage", "storepage", "selectlevel", "upgrade" }, page => Assert.False(Shows(page)));
		Assert.Equal(1, MenuPage.currentLevel);
		Assert.Equal(1, MenuPage.planenumber);
		Assert.Equal(0, MenuPage.lvlcoins);
		// With three levels unlocked, Lock3 is off and Lock4 is on: every lock up to the unlocked
		// count is hidden.
		Assert.False(Scene("Lock3").activeSelf);
		Assert.True(Scene("Lock4").activeSelf);
		Assert.All(new[] { "flightunlock1", "flightunlock2", "flightunlock3", "flightunlock4", "PrewBtn" }, name => Assert.False(Scene(name).activeSelf));
	}

	[Fact]
	public void FromLevelCompleteTheMenuOpensOnTheLevelSelect () {
		MenuPage.fromlvlcompage = true;
		Load();
		Assert.Equal(Anchor("Camlvlposs").z, Camera.z);
		Assert.True(Shows("selectlevel") && Shows("Levels"));
		Click("level1");
		Assert.True(Shows("upgrade"));
	}

	[Fact]
	public void SettingsOpensFromTheMenuAndGoesBack () {
		Load("SettingBtn");
		Assert.Equal(Anchor("Camsetposs"), Camera);
		Assert.True(Shows("settingpage"));
		Click("SetHomeBtn");
		Assert.Equal(Anchor("CamMenuposs"), Camera);
		Assert.False(Shows("settingpage"));
		Assert.True(Shows("menupage"));
	}

	[Fact]
	public void StoreOpensFromTheMenuAndGoesBackUnrotated () {
		Load("StoreBtn");
		Assert.Equal(Anchor("Camstoreposs"), Camera);
		Assert.True(Shows("storepage"));
		// The rotation is set by hand, so the zero checked after StoHomeBtn comes from the home
		// button and is not just a value nobody touched.
		MenuScene.menu.cam.transform.eulerAngles = new Vector3(0, 10.49395f, 0);
		Click("StoHomeBtn");
		Assert.Equal(Anchor("CamMenuposs"), Camera);
		Assert.Equal(new Vector3(0, 0, 0), MenuScene.menu.cam.transform.eulerAngles);
		Assert.False(Shows("storepage"));
	}

	[Fact]
	public void LevelSelectOpensFromTheMenuAndGoesBack () {
		Load("PlayBtn");
		Assert.Equal(Anchor("Camlvlposs").z, Camera.z);
		Assert.True(Shows("selectlevel") && Shows("Levels"));
		Click("SLHomeBtn");
		Assert.Equal(Anchor("CamMenuposs"), Camera);
		Assert.False(Shows("selectlevel") || Shows("Levels"));
	}

	[Fact]
	public void LevelStripPagesBetweenOneAndFive () {
		// Four pages on from -56.2 at 56.2 each: -56.2 - 4 × 56.2 = -281. NextBtn is then
		// inactive, and Raycast skips inactive objects.
		Load("NextBtn", "NextBtn", "NextBtn", "NextBtn");
		Assert.Equal(-281f, Anchor("Levels").x, 3);
		Assert.False(Scene("NextBtn").activeSelf);
		Assert.True(Scene("PrewBtn").activeSelf);
		// The first NextBtn hits its inactive button and does nothing; four PrewBtn clicks return
		// to -56.2, and the fifth hits the now inactive PrewBtn.
		Click("NextBtn", "PrewBtn", "PrewBtn", "PrewBtn", "PrewBtn", "PrewBtn");
		Assert.Equal(-56.2f, Anchor("Levels").x, 3);
		Assert.False(Scene("PrewBtn").activeSelf);
		Assert.True(Scene("NextBtn").activeSelf);
	}

	[Fact]
	public void PickingAnUnlockedLevelOpensTheAircraftPage () {
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 3);
		Load("PlayBtn", "level3");
		Assert.Equal(3, MenuPage.currentLevel);
		Assert.Equal(Anchor("Camupgposs"), Camera);
		Assert.True(Shows("upgrade"));
		Assert.False(Shows("selectlevel"));
		// The aircraft page opens at x -56.86322, the same x the camera has on aircraft one.
		Assert.Equal(-56.86322f, Anchor("upgrade").x);
	}

	[Fact]
	public void LockedLevelDoesNothing () {
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 2);
		Load("PlayBtn", "level3");
		Assert.Equal(1, MenuPage.currentLevel);
		Assert.True(Shows("selectlevel"));
		Assert.False(Shows("upgrade"));
	}

	[Fact]
	public void AircraftPageGoesBackToTheMenu () {
		Load("PlayBtn", "level1", "uHomeBtn");
		Assert.Equal(Anchor("CamMenuposs"), Camera);
		Assert.False(Shows("upgrade"));
	}

	[Fact]
	public void AircraftBrowsingShowsTheLockedAircraftsOverlay () {
		Load("PlayBtn", "level1", "uNextBtn");
		Assert.Equal(-37.00793f, Camera.x);
		Assert.Equal(-37.00793f, Anchor("upgrade").x);
		Assert.True(Scene("flightunlock1").activeSelf);
		Click("uNextBtn");
		Assert.Equal(-19.56777f, Camera.x);
		Assert.False(Scene("flightunlock1").activeSelf);
		Assert.True(Scene("flightunlock2").activeSelf);
		Click("uPrewBtn");
		Assert.True(Scene("flightunlock1").activeSelf);
		Assert.False(Scene("flightunlock2").activeSelf);
		// Aircraft 3 to 5 keep their overlay until planeHitN would load them: 5, 7 and 9 levels.
		foreach(int levels in new[] { 4, 6, 8 }) {
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, levels);
			Load("PlayBtn", "level1", "uNextBtn", "uNextBtn");
			// With 4 levels unlocked the overlay stays, and with 6 or 8 it is gone.
			Assert.Equal(levels < 5, Scene("flightunlock2").activeSelf);
			Click("uNextBtn");
			Assert.Equal(levels < 7, Scene("flightunlock3").activeSelf);
			Click("uNextBtn");
			Assert.Equal(levels < 9, Scene("flightunlock4").activeSelf);
			Click("uPrewBtn");
			Assert.Equal(levels < 7, Scene("flightunlock3").activeSelf);
			Click("uPrewBtn");
			Assert.Equal(levels < 5, Scene("flightunlock2").activeSelf);
		}
	}

	[Fact]
	public void AircraftViewStaysBetweenOneAndFive () {
		// PrewBtn on aircraft one leaves the camera at -56.86322, and five NextBtn clicks stop at
		// aircraft five, x 17.76318. Its overlay stays because the constructor left no levels
		// unlocked.
		Load("PlayBtn", "level1", "uPrewBtn");
		Assert.Equal(-56.86322f, Camera.x);
		Click("uNextBtn", "uNextBtn", "uNextBtn", "uNextBtn", "uNextBtn");
		Assert.Equal(17.76318f, Camera.x);
		Assert.True(Scene("flightunlock4").activeSelf);
	}

	[Fact]
	public void PickingAircraftOneLoadsTheLevelThroughLoading () {
		// Click plays the Loading scene's Start, which loads Loading.levelName, so the loaded
		// level ends as level2.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 2);
		Load("PlayBtn", "level2", "planeHit1");
		Assert.Equal(1, MenuPage.planenumber);
		Assert.Equal("level2", Loading.levelName);
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void LockedAircraftLoadsNothingUntilItsThreshold () {
		// With four levels unlocked, planeHit3 only selects aircraft 3; with five it loads the
		// chosen level.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 4);
		Load("PlayBtn", "level1", "planeHit3");
		Assert.Equal(3, MenuPage.planenumber);
		Assert.Equal(MenuScene.sceneName, Application.loadedLevelName);
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, 5);
		Load("PlayBtn", "level5", "planeHit3");
		Assert.Equal("level5", Application.loadedLevelName);
	}

	[Fact]
	public void PurchasesAskForTheirProductsAndUnlockNothingUnpaid () {
		Load();
		string[] skus = IntegerInApps.Instance.allSkus;
		// PlayBtn first opens the level select, because the unlock buttons do nothing while it is
		// closed. The two unlock buttons ask for products 1 and 2.
		string printed = Printed(() => Click("buyBtn1", "buyBtn2", "buyBtn3", "PlayBtn", "unlockall", "unlockall2"));
		string asked = "";
		foreach(int sku in new[] { 0, 1, 2, 1, 2 }) {
			asked += "Purchase asked: " + skus[sku] + ": not paid\n";
		}
		// Carriage returns are removed so the comparison holds whatever line ending WriteLine
		// writes.
		Assert.Equal(asked, printed.Replace("\r", ""));
		// Reloading shows Lock2 still active, so the unpaid purchases unlocked nothing.
		Load();
		Assert.True(Scene("Lock2").activeSelf);
	}

	[Theory]
	[InlineData("MoreGames")]
	[InlineData("SetMoreGamesBtn")]
	[InlineData("StoMoreGamesBtn")]
	[InlineData("uMoregamesBtn")]
	[InlineData("PlayBtn", "SLMoregamesBtn")]
	public void MoreGamesShowsTheOverlayWhichSwallowsEveryClick (params string[] clicks) {
		// SLMoregamesBtn only works on the level select, so its case opens that page first.
		Load(clicks);
		Assert.True(IntegerAdsManager.Instance.IsMoreGamesShowing);
		Vector3 camera = Camera;
		Click("PlayBtn", "SLHomeBtn");
		Assert.Equal(camera, Camera);
	}

	[Fact]
	public void AircraftTwosOverlayUnlocksItByShare () {
		Load("PlayBtn", "level1", "uNextBtn");
		Assert.True(Scene("flightunlock1").activeSelf && Shows("flightunlock1"));
		// The click saves Totalflights 2 and forgnshare true and fades the overlay; planeHit2 then
		// loads the current level, level1.
		Click("flightunlock1");
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.Totalflights));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.forgnshare));
		Assert.False(Shows("flightunlock1"));
		Click("planeHit2");
		Assert.Equal("level1", Application.loadedLevelName);
		// PlayerPrefs outlive the reload within a test, so the saved share keeps the overlay
		// hidden.
		Load();
		Assert.False(Shows("flightunlock1"));
	}

	[Fact]
	public void PageButtonsDoNothingWhileTheirPageIsClosed () {
		Load();
		// With only the menu page open, none of these buttons prints an ad or purchase message or
		// moves the camera.
		string printed = Printed(() => Click("SetHomeBtn", "StoHomeBtn", "SLHomeBtn", "uHomeBtn", "level1", "unlockall", "unlockall2", "SLMoregamesBtn"));
		Assert.Equal(Anchor("CamMenuposs").z, Camera.z);
		Assert.False(Shows("upgrade"));
		Assert.False(IntegerAdsManager.Instance.IsMoreGamesShowing);
		Assert.Equal("", printed);
		// Once the store is open, SettingBtn and PlayBtn do nothing, so the camera stays at the
		// store anchor.
		Click("StoreBtn", "SettingBtn", "PlayBtn");
		Assert.Equal(Anchor("Camstoreposs"), Camera);
		Assert.False(Shows("settingpage") || Shows("selectlevel"));
	}
}
