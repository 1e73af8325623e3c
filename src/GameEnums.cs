/// <summary>
/// The PlayerPrefs keys of the game's saved progress. Each key is its own name.
/// </summary>
public class GameEnums {
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string Totalflights = "Totalflights";
	public const string forgnshare = "forgnshare";
}
