/*
 * When the player touches this detector, it closes the parent elevator, shifts itself by a fixed
 * offset and opens the end screen.
 */
using UnityEngine;

public class AscensorDetector : MonoBehaviour {

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			this.transform.parent.gameObject.GetComponent<Ascensor>().Close();
			this.transform.Translate(0.12f,2.42f,-2.04f);
			Game.ShowEndScreen();
		}
	}
}
