using UnityEngine;

/// <summary>
/// Spiked plate that kills the player on contact.
/// </summary>
public class PlacaPinchos : MonoBehaviour {

	public float _AnimationSpeed = 0.5f;

	// Use this for initialization
	void Start () {
		// The clip speed comes from the inspector, 0.5 by default.
		animation["Take 001"].speed = _AnimationSpeed;

	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			col.gameObject.GetComponent<Death>().Die();
		}
	}
}
