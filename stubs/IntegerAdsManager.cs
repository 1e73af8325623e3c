// Stand-in for the game's ad manager: no ad network is reached. It prints what it is asked to
// show, and keeps the more-games overlay up until the user closes it.
using UnityEngine;

public enum GameState {
	MENU
}

public class IntegerAdsManager : MonoBehaviour {
	public static IntegerAdsManager Instance;
	// Set while the more-games overlay is up. The host clears it when the user closes the overlay.
	public bool IsMoreGamesShowing;

	void Awake () {
		Instance = this;
	}

	public void ShowAd (GameState state) {
		print("Ad shown: " + state);
	}

	public void ShowMoreGames () {
		print("More games overlay shown");
		IsMoreGamesShowing = true;
	}
}
