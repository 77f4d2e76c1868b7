/*
 * When the player touches it, plays its clip from the player, removes itself and reports the star
 * to Game.
 */
using UnityEngine;

public class Star : MonoBehaviour {

	public AudioClip Sound;
	
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "Player"){
			GameObject.FindWithTag("Player").audio.PlayOneShot(Sound);
			Destroy(this.gameObject);
			Game.GetStar();
		}
	}
}
