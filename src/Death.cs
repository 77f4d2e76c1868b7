using UnityEngine;

/// <summary>
/// On the player: a hazard's touch restarts the level, so the same maze comes back and the try's
/// stars are lost.
/// </summary>
public class Death : MonoBehaviour {

	public void Die(){
		Application.LoadLevel(Application.loadedLevelName);
	}
}
