using UnityEngine;

/// <summary>
/// The Loading scene's script. The menu sets levelName before it loads this scene, and Start then
/// loads that level.
/// </summary>
public class Loading : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
