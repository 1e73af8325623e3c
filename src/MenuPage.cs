/*
 * Runs a 3D menu scene by tweening one camera between anchor objects and fading pages (main menu,
 * settings, store, level select, aircraft choice) in and out with iTween. Awake finds scene
 * objects by name and hides every page at once. Start resets the shared selection statics and
 * opens either the main menu or the level select, depending on the static fromlvlcompage flag.
 * Update casts a ray from cam on each left click and switches on the hit collider's name, while
 * per-page flags decide which buttons respond. Picking a level opens the aircraft strip, paged by
 * prewPlanes and nextplanes, and a planeHit click stores the level name in Loading and loads the
 * Loading scene.
 */
using UnityEngine;
using System.Collections;

public class MenuPage : MonoBehaviour {
	/// <summary>
	/// Raised by one in every Start; being static, it keeps counting across scene loads for as long
	/// as the process runs.
	/// </summary>
	public static int showedtimes;
	/// <summary>
	/// Camera anchor objects; the transitions read only their world positions as tween targets, and
	/// some read only the z value.
	/// </summary>
	GameObject camstartposs;
	GameObject cammainposs;
	GameObject camsetingposs;
	GameObject camstoreposs;
	GameObject camlvlposs;
	GameObject camugposs;

	/// <summary>
	/// Page roots that are faded by alpha rather than enabled or disabled, except that the settings
	/// page is also activated before it fades in.
	/// </summary>
	GameObject menupage;
	GameObject setingpage;
	GameObject storepage;
	GameObject lvlpage;
	GameObject upgpage;

	/// <summary>
	/// One fog overlay per page, faded to 1 on entering that page and to 0 on leaving it; fog2 goes
	/// with the level select.
	/// </summary>
	GameObject fog2;
	GameObject storefog;
	GameObject setingfog;
	GameObject upgfog;

	Vector3 storecamrotate = new Vector3 (0, 10.49395f, 0);
	/// <summary>
	/// X targets for the camera and the upgrade page, one for each aircraft index 1 to 5 held in
	/// planeClickCount; only the x component is read.
	/// </summary>
	Vector3 UPplane1camposs = new Vector3 (-56.86322f, 10.49395f, 0);
	Vector3 UPplane2camposs = new Vector3 (-37.00793f, 10.49395f, 0);
	Vector3 UPplane3camposs = new Vector3 (-19.56777f, 10.49395f, 0);
	Vector3 UPplane4camposs = new Vector3 (-1.915792f, 10.49395f, 0);
	Vector3 UPplane5camposs = new Vector3 (17.76318f, 10.49395f, 0);
	/// <summary>
	/// Zero Euler angles, the rotation the camera is tweened back to when leaving the store.
	/// </summary>
	Vector3 mainrotate = new Vector3 (0, 0, 0);

	/// <summary>
	/// Page-mode flags. Every transition in Update is guarded by the current page's flag, clears it
	/// and sets the next page's flag, so after Start exactly one of them is true and a button only
	/// works on its own page.
	/// </summary>
	bool menuactive;
	bool settingactive;
	bool storeactive;
	bool lvlactive;
	bool upgactive;
	/// <summary>
	/// Level-select page index, from 1 to 5; the Levels strip sits at x = -clickCount * increase.
	/// </summary>
	int clickCount = 1;
	int totallevels = 10;
	
	/// <summary>
	/// Must be assigned before Start runs, because Start tweens it and Update casts every click ray
	/// from it.
	/// </summary>
	public Camera cam;
	GameObject levelsObj;
	GameObject airplanes_All;
	GameObject prewbtn_obj;
	GameObject nextBtn_obj;
	/// <summary>
	/// Width of one level-select page. Example: page 3 puts the strip at 3 * 56.2 * -1 = -168.6.
	/// </summary>
	float increase = 56.2f;
	float planeMoving = 37f;
	/// <summary>
	/// Aircraft index on the upgrade strip, from 1 to 5, reset to 1 whenever a level is chosen.
	/// </summary>
	int planeClickCount = 1;
	/// <summary>
	/// Static so the loaded scene can read it; a level button sets it and planeHit clicks turn it
	/// into the scene name, e.g. 4 becomes "level4".
	/// </summary>
	public static int currentLevel = 1;
	/// <summary>
	/// Static aircraft choice, written by the planeHit cases just before or after loading starts.
	/// </summary>
	public static int planenumber = 1;
	public static float lvlcoins;
	public static int lvlscore;
	public static int totalscore;

	/// <summary>
	/// Lock overlays for levels 2 to 10; Start hides lockN once TotalUnlockedLevs is at least N.
	/// </summary>
	GameObject lock2;
	GameObject lock3;
	GameObject lock4;
	GameObject lock5;
	GameObject lock6;
	GameObject lock7;
	GameObject lock8;
	GameObject lock9;
	GameObject lock10;
	
	/// <summary>
	/// Lock overlays for aircraft 2 to 5 in order: funlock1 sits on aircraft 2 and funlock4 on
	/// aircraft 5.
	/// </summary>
	GameObject funlock1;
	GameObject funlock2;
	GameObject funlock3;
	GameObject funlock4;
	
	bool ugactive;
	/// <summary>
	/// Static; when true, Start opens straight on the level select. Nothing shown here resets it.
	/// </summary>
	public static bool fromlvlcompage;
	/// <summary>
	/// Guards the share unlock so that only the first click on the aircraft 2 overlay starts the
	/// coroutine in a scene load.
	/// </summary>
	bool onTimeclick;
	
	bool gshardone;
	/// <summary>
	/// One-step permit set by uPrewBtn and uNextBtn and cleared when the index changes, so each
	/// click moves the aircraft index by at most one.
	/// </summary>
	bool planenumberactive;
	bool noadsss;
	bool unlkallplans;
	bool unlkplanslvls;

	
	
	/// <summary>
	/// GameObject.Find only returns active objects with these exact names; if any object is missing
	/// or inactive, its field stays null and later calls on it throw.
	/// </summary>
	void Awake()
    {
     	levelsObj = GameObject.Find("Levels");
		airplanes_All =  GameObject.Find("AirplanesAll");
		prewbtn_obj = GameObject.Find("PrewBtn");
		nextBtn_obj = GameObject.Find("NextBtn");
		camstartposs = GameObject.Find("Camstratposs");
		cammainposs = GameObject.Find("CamMenuposs");
		camsetingposs = GameObject.Find("Camsetposs");
		camstoreposs = GameObject.Find("Camstoreposs");
		camlvlposs = GameObject.Find("Camlvlposs");
		camugposs = GameObject.Find("Camupgposs");

		menupage = GameObject.Find("menupage");
		setingpage = GameObject.Find("settingpage");
		storepage = GameObject.Find("storepage");
		lvlpage = GameObject.Find("selectlevel");
		upgpage = GameObject.Find("upgrade");

		fog2 = GameObject.Find("Fog Parent2");
		storefog = GameObject.Find("Fog Parent3");
		setingfog = GameObject.Find("Fog Parent4");
		upgfog = GameObject.Find("Fog Parent5");

		funlock1 = GameObject.Find("flightunlock1");
		funlock2 = GameObject.Find("flightunlock2");
		funlock3 = GameObject.Find("flightunlock3");
		funlock4 = GameObject.Find("flightunlock4");
		
		// Fades all five pages to alpha 0 in 0.001 s, which hides them almost at once so that
		// Start can fade in only the page it opens.
		iTween.FadeTo(setingpage.gameObject, iTween.Hash("alpha", 0, "time", 0.001, "easetype", "easeOutQuad"));
		iTween.FadeTo(storepage.gameObject, iTween.Hash("alpha", 0, "time", 0.001f, "easetype", "easeInOutQuad"));
		iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 0.001, "easetype", "easeInOutQuad"));
		iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 0, "time", 0.001, "easetype", "easeOutQuad"));
		iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 0, "time", 0.001, "easetype", "easeOutQuad"));

		// The ad is requested only when the ads manager instance exists.
		if( IntegerAdsManager.Instance ) {
			IntegerAdsManager.Instance.ShowAd(GameState.MENU);
		}
   	}
   	
	void Start()
    {
    	// Marks the share unlock as already used by this menu load's guard until a click sets it.
    	showedtimes ++;
    	onTimeclick = false;
    	// If the share unlock was saved on an earlier run, the aircraft 2 lock overlay is faded
    	// out.
    	if(PlayerPrefs.GetString(GameEnums.forgnshare) == "true"){
			iTween.FadeTo(GameObject.Find("flightunlock1").gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));
		}
		// Resets the static selection each time the menu loads, so a level, aircraft or coin value
		// from the last run does not carry over.
		planeClickCount = 1;
		currentLevel = 1;
		lvlcoins = 0;
		planenumber = 1;
	
		menuactive = true;
		// Normal entry glides the camera along z to the main menu anchor; entry from a
		// level-complete screen glides it to the level-select anchor instead and hands input to
		// the level-select buttons.
		if(!fromlvlcompage){
    		iTween.MoveTo(cam.gameObject, iTween.Hash("z", cammainposs.transform.position.z, "time", 3, "delay", 0.01, "easetype", "easeOutQuad"));
    		iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeOutQuad"));
    		
    	}else{
    		iTween.MoveTo(cam.gameObject, iTween.Hash("z", camlvlposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
    		iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
    		iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
			iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
			menuactive = false;
			lvlactive = true;
    	}
    	// This runs after both branches, so the menu page also fades in when the scene opens on
    	// the level select.
    	iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0.01, "easetype", "easeInOutQuad"));

    	iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 0.5, "delay", 0.01, "easetype", "easeInOutQuad"));
		iTween.FadeTo(storefog.gameObject, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeInOutQuad"));
		iTween.FadeTo(setingfog.gameObject, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeInOutQuad"));
		iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 0, "time", 0.8, "delay", 0.01, "easetype", "easeInOutQuad"));
		// Prev starts hidden because the level strip starts on page 1 (clickCount = 1).
		prewbtn_obj.SetActive(false);
		lock2 = GameObject.Find("Lock2");
		lock3 = GameObject.Find("Lock3");
		lock4 = GameObject.Find("Lock4");
		lock5 = GameObject.Find("Lock5");
		lock6 = GameObject.Find("Lock6");
		lock7 = GameObject.Find("Lock7");
		lock8 = GameObject.Find("Lock8");
		lock9 = GameObject.Find("Lock9");
		lock10 = GameObject.Find("Lock10");
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install every lock stays
		// visible. Example: a stored 4 hides lock2, lock3 and lock4.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2){
    		lock2.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3){
    		lock3.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4){
    		lock4.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs)	 >= 5){
    		lock5.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6){
    		lock6.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7){
    		lock7.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8){
    		lock8.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9){
    		lock9.gameObject.SetActive(false);
    	}
    	if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10){
    		lock10.gameObject.SetActive(false);
    	}
    	// All aircraft lock overlays start hidden; prewPlanes and nextplanes show the one for the
    	// aircraft in view.
    	FlockFun();

    }
    
	/// <summary>
	/// Hides all four aircraft lock overlays; the paging methods call it first and then re-enable
	/// at most one overlay.
	/// </summary>
	void FlockFun(){
		funlock1.SetActive(false);
		funlock2.SetActive(false);
		funlock3.SetActive(false);
		funlock4.SetActive(false);
	}
	void Update () {
		// Acts only on the frame the left button goes down, and ignores the click while the
		// more-games view is showing, so it cannot reach the scene behind it.
		if (Input.GetMouseButtonDown(0)){	
			if (IntegerAdsManager.Instance.IsMoreGamesShowing) {
				return;
			}
			RaycastHit hit;
			// Rays reach up to 10000 units and need a collider. The switch matches the hit
			// object's name, so renaming a scene object disconnects its button.
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, 10000)) {
					switch(hit.collider.gameObject.name){
						case "SettingBtn":
							// Activates the settings page before fading it in, then moves the
							// camera on all three axes to the settings anchor.
							if(menuactive){
								setingpage.SetActive(true);
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", camsetingposs.transform.position.x, "y", camsetingposs.transform.position.y, "z", camsetingposs.transform.position.z, "time", 3, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(setingfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(setingpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
								menuactive = false;
								settingactive = true;
							}
							break;
						case "SetHomeBtn":
							// Returns from settings: the camera goes back to the menu anchor, and
							// the menu fades in after a 0.5 s delay while the settings page fades
							// out.
							if(settingactive){
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(setingfog.gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(setingpage.gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
							
								iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 1, "time", 1.5f, "delay", 0.5, "easetype", "easeOutQuad"));
								menuactive = true;
								settingactive = false;
							}
							break;
						case "uHomeBtn":
							// Returns from the aircraft page to the main menu, not to the level
							// select.
							if(upgactive){
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 0, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
							
								iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 1, "time", 1.5f, "delay", 0.5, "easetype", "easeOutQuad"));
								menuactive = true;
								upgactive = false;
							}
							break;
						
						case "StoreBtn":
							// Opens the store; the page fade starts 0.2 s after the fog so the fog
							// leads.
							if(menuactive){
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", camstoreposs.transform.position.x, "y", camstoreposs.transform.position.y, "z", camstoreposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(storefog.gameObject, iTween.Hash("alpha", 1, "time", 0.8f, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(storepage.gameObject, iTween.Hash("alpha", 1, "time", 1.5f, "delay", 0.2, "easetype", "easeInOutQuad"));

								
								menuactive = false;
								storeactive = true;
							}
							break;
						case "StoHomeBtn":
							// Leaving the store also rotates the camera back to zero angles; no
							// other transition changes rotation.
							if(storeactive){
								
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
								
								iTween.RotateTo(cam.gameObject, iTween.Hash("x", mainrotate.x, "y", mainrotate.y, "z", mainrotate.z, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
								
								iTween.FadeTo(storefog.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(storepage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 1, "time", 1.5f, "delay", 0.5, "easetype", "easeOutQuad"));
								
								
								
								menuactive = true;
								storeactive = false;
							}
							
							break;
						case "PlayBtn":
							// Play moves the camera only along z to the level-select anchor,
							// keeping its x and y, and fades in the fog, the page and the level
							// strip.
							if(menuactive){
								
								iTween.MoveTo(cam.gameObject, iTween.Hash("z", camlvlposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
								iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
								menuactive = false;
								lvlactive = true;
							}
							break;
						case "SLHomeBtn":
							if(lvlactive){
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", cammainposs.transform.position.x, "y", cammainposs.transform.position.y, "z", cammainposs.transform.position.z, "time", 2, "delay", 0.01, "easetype", "easeOutQuad"));
								
								iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(menupage.gameObject, iTween.Hash("alpha", 1, "time", 1.5f, "delay", 0.5, "easetype", "easeOutQuad"));
								
								menuactive = true;
								lvlactive = false;
							}
							break;
						// Both unlock buttons buy through GoogleIAB and work only on the level
						// select; indices 2 and 1 must exist in allSkus.
						case "unlockall2":
							if(lvlactive){
								GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
							}
							break;
						
						case "unlockall":
							if(lvlactive){
								GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
							}
							break;	
						// Only this more-games button is limited to one page; the others below
						// open the view from any page.
						case "SLMoregamesBtn":
							if(lvlactive){
								IntegerAdsManager.Instance.ShowMoreGames();
							}
							break;
						case "uMoregamesBtn":
							IntegerAdsManager.Instance.ShowMoreGames();
							break;
						case "StoMoreGamesBtn":
							IntegerAdsManager.Instance.ShowMoreGames();
							break;
						case "SetMoreGamesBtn":
							IntegerAdsManager.Instance.ShowMoreGames();
							break;
						case "MoreGames":
							IntegerAdsManager.Instance.ShowMoreGames();
							break;	
						// The store buy buttons map to SKU indices 0, 1 and 2 and have no page
						// check.
						case "buyBtn1":
							GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
							break;
						case "buyBtn2":
							GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
							break;
						case "buyBtn3":
							GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
							break;
						// Level 1 needs no unlock. Choosing a level resets the aircraft index to
						// 1, slides the upgrade page to aircraft 1's x, moves the camera to the
						// upgrade anchor and swaps the level-select visuals for the upgrade ones.
						case "level1":
						
							if(lvlactive){
								currentLevel = 1;
								planeClickCount = 1;
								iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
								iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
								iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
								iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
								lvlactive = false;
								upgactive = true;
							}
							break;
						
						// Levels 2 to 10 repeat the level 1 transition, but only when
						// TotalUnlockedLevs is at least the level number. A click on a locked
						// level does nothing.
						case "level2":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2){
								if(lvlactive){
									currentLevel = 2;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						
						case "level3":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3){ 
								if(lvlactive){
									currentLevel = 3;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							
							}
							break;
						case "level4":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4){
								if(lvlactive){
									currentLevel = 4;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						case "level5":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5){
								if(lvlactive){
									currentLevel = 5;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						case "level6":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6){
								if(lvlactive){
									currentLevel = 6;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						case "level7":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7){
								if(lvlactive){
									currentLevel = 7;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						case "level8":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8){
								if(lvlactive){
									currentLevel = 8;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						case "level9":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9){
								if(lvlactive){
									currentLevel = 9;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						// The highest level; it opens only once TotalUnlockedLevs reaches 10.
						case "level10":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10){
								if(lvlactive){
									currentLevel = 10;
									planeClickCount = 1;
									iTween.MoveTo(upgpage.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
									iTween.MoveTo(cam.gameObject, iTween.Hash("x", camugposs.transform.position.x, "y", camugposs.transform.position.y, "z", camugposs.transform.position.z, "time", 1.6f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(upgfog.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(fog2.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeInOutQuad"));
									iTween.FadeTo(lvlpage.gameObject, iTween.Hash("alpha", 0, "time", 1.5f, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(levelsObj.gameObject, iTween.Hash("alpha", 0, "time", 1.5, "delay", 0.01, "easetype", "easeOutQuad"));
									iTween.FadeTo(upgpage.gameObject, iTween.Hash("alpha", 1, "time", 2, "delay", 0.5, "easetype", "easeInOutQuad"));
									lvlactive = false;
									upgactive = true;
								}
							}
							break;
						// Hides Prev on reaching page 1 and shows Next again on leaving page 5.
						// Like NextBtn, it sets the strip at x = -clickCount * increase, so a
						// click during the slide still lands on a page.
						case "PrewBtn":
							clickCount -- ;
							print("prewbtn....." + clickCount);
							if(clickCount == 1){
								prewbtn_obj.SetActive(false);
							}
							if(clickCount == 4){
								nextBtn_obj.SetActive(true);
							}
							if(clickCount > 0){
								// Example: on page 2 a click sets clickCount to 1, hides Prev and
								// moves the strip to -56.2.
								iTween.MoveTo(levelsObj, iTween.Hash("x", clickCount * increase * -1, "time", 1.5, "easetype", "easeInOutExpo"));
							}
							break;
						case "NextBtn":
							// Shows Prev on leaving page 1 and hides Next on reaching page 5.
							// Example: from page 4 the strip moves to 5 * 56.2 * -1 = -281.
							clickCount ++ ;
							if(clickCount == 2){
								prewbtn_obj.SetActive(true);
							}
							if(clickCount == 5){
								nextBtn_obj.SetActive(false);
							}
							if(clickCount < 6){
								iTween.MoveTo(levelsObj, iTween.Hash("x", clickCount * increase * -1, "time", 1.5, "easetype", "easeInOutExpo"));
							}
							break;
						case "uPrewBtn":
							print("uprewbtn.....");
							// The permit is granted just before each call, so every click may step
							// the index once.
							planenumberactive = true;
							prewPlanes();
							break;
						case "uNextBtn":
							planenumberactive = true;
							nextplanes();
							break;
						// Aircraft 2's lock overlay starts the share unlock, once per menu load.
						case "flightunlock1":
							// The flag stays set for the rest of this scene load, so later clicks
							// on the overlay do nothing.
							if(!onTimeclick){
								onTimeclick = true;
								StartCoroutine(waitforgplusclicked());
							}
							break;
							
						
						
						case "planeHit1":
							
							// Aircraft 1 is always open. Loading reads the static levelName, and
							// planenumber is static, so setting it after the LoadLevel call still
							// reaches the next scene.
							Loading.levelName = "level" + currentLevel;
							UnityEngine.Application.LoadLevel("Loading");
							print(Loading.levelName + " Level");
							planenumber = 1;
							break;
						case "planeHit2":
							// Aircraft 2 opens with 3 or more unlocked levels, or with
							// Totalflights above 1, which the share coroutine provides by storing
							// 2. planenumber is set even when the gate fails.
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3 || PlayerPrefs.GetInt(GameEnums.Totalflights) > 1){
								funlock1.SetActive(false);
								Loading.levelName = "level" + currentLevel;
								UnityEngine.Application.LoadLevel("Loading");
							}
							planenumber = 2;
							break;
						case "planeHit3":
							// Aircraft k needs TotalUnlockedLevs >= 2k - 1 or Totalflights > k -
							// 1; here k = 3 gives 5 and 2, and the next two cases give 7 and 3,
							// then 9 and 4.
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5 || PlayerPrefs.GetInt(GameEnums.Totalflights) > 2){
								
								funlock2.SetActive(false);
								Loading.levelName = "level" + currentLevel;
								UnityEngine.Application.LoadLevel("Loading");
							}
							planenumber = 3;
							break;
						case "planeHit4":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7 || PlayerPrefs.GetInt(GameEnums.Totalflights) > 3){
								funlock3.SetActive(false);
								Loading.levelName = "level" + currentLevel;
								UnityEngine.Application.LoadLevel("Loading");
							}
							planenumber = 4;
							break;
						case "planeHit5":
							if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9 || PlayerPrefs.GetInt(GameEnums.Totalflights) > 4){
								funlock4.SetActive(false);
								Loading.levelName = "level" + currentLevel;
								UnityEngine.Application.LoadLevel("Loading");
							}
							planenumber = 5;
							break;		
					
					}
			}
		}
		
	}

	/// <summary>
	/// Steps the index down only if it is above 1 and the permit is set, then reapplies the view
	/// for the current index. Because a decrement from 5 gives 4, only indices 1 to 4 are handled
	/// here.
	/// </summary>
	void prewPlanes(){
		if(planeClickCount > 1 && planenumberactive){
			planeClickCount -- ;
			planenumberactive = false;
		}
		
		print("planeClickCount...." + planeClickCount);
		
		// At index 1 all overlays are hidden and the camera and upgrade page slide back to
		// aircraft 1's x.
		if(planeClickCount == 1){
			FlockFun();
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane1camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			
		}
		if(planeClickCount == 2){
			// Aircraft 2's overlay stays hidden once Totalflights is exactly 2, the value the
			// share coroutine saves.
			if(PlayerPrefs.GetInt(GameEnums.Totalflights) == 2){
				FlockFun();
			}else{
				FlockFun();
				funlock1.SetActive(true);
			}
			
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane2camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane2camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		if(planeClickCount == 3){
			// Aircraft 3's overlay depends only on the level count and shows while fewer than 5
			// levels are unlocked; aircraft 4 uses a limit of 7 in the same way.
			if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) < 5){
				FlockFun();
				funlock2.SetActive(true);
			}else{
				FlockFun();
			}
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane3camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane3camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		if(planeClickCount == 4){
			if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) < 7){
				FlockFun();
				funlock3.SetActive(true);
			}else{
				FlockFun();
			}
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane4camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane4camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		
	}

	/// <summary>
	/// Waits 3 seconds after the click, then saves Totalflights = 2 and the share flag. Start reads
	/// the flag on later loads to hide the overlay, and the Totalflights value passes planeHit2's
	/// gate.
	/// </summary>
	IEnumerator waitforgplusclicked(){
		yield return new WaitForSeconds(3);
	
		gshardone = true;
		PlayerPrefs.SetInt(GameEnums.Totalflights, 2);
		PlayerPrefs.SetString(GameEnums.forgnshare, "true");
		iTween.FadeTo(GameObject.Find("flightunlock1").gameObject, iTween.Hash("alpha", 0, "time", 0.6, "delay", 0.01, "easetype", "easeInExpo"));
	}
	/// <summary>
	/// Steps the index up, to at most 5, only while the permit is set, then shows the lock overlay
	/// for the aircraft now in view and slides the camera and upgrade page to its x.
	/// </summary>
	void nextplanes(){
		if(planeClickCount < 5 && planenumberactive){
			planeClickCount ++ ;
			print("planeClickCount" + planeClickCount);
			print(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) + "    lvl");
			planenumberactive = false;
		}
		
		
		if(planeClickCount == 2){
			// When the share unlock is saved, this branch leaves the overlays unchanged; coming
			// from aircraft 1 they are already hidden.
			if(PlayerPrefs.GetInt(GameEnums.Totalflights) == 2){
			
			}else{
				FlockFun();
				funlock1.SetActive(true);
			}
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane2camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane2camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		if(planeClickCount == 3){
			// Only funlock1 is hidden here, which is enough when coming from aircraft 2. Example:
			// with 4 unlocked levels, stepping from 2 to 3 shows funlock2 and slides both to x =
			// -19.56777.
			if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) < 5){
				funlock1.SetActive(false);
				funlock2.SetActive(true);
			}else{
				FlockFun();
			}
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane3camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane3camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		if(planeClickCount == 4){
			if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) < 7){
				FlockFun();
				funlock3.SetActive(true);
			}else{
				FlockFun();
			}
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane4camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane4camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		// Index 5 is reached only through this method; its overlay shows while fewer than 9 levels
		// are unlocked, matching the level part of planeHit5's gate.
		if(planeClickCount == 5){
			if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) < 9){
				FlockFun();
				funlock4.SetActive(true);
			}else{
				FlockFun();
			}
			iTween.MoveTo(cam.gameObject, iTween.Hash("x", UPplane5camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
			iTween.MoveTo(GameObject.Find("upgrade").gameObject, iTween.Hash("x", UPplane5camposs.x, "time", 1.5, "easetype", "easeOutExpo"));
		}
		
		
	}
	
}
