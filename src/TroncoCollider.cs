/*
 * Spins this object in place at 200 degrees per second, about the world left axis when Horizontal
 * or the world up axis when Vertical, and on contact kills the player through the player's Death
 * component.
 */
using UnityEngine;

public class TroncoCollider : MonoBehaviour {

	public enum Position { Vertical, Horizontal };

	public Position _Position;

	private float _Speed = 200f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (_Position == Position.Horizontal)
			transform.RotateAround (transform.position, Vector3.left, _Speed * Time.deltaTime);

		if (_Position == Position.Vertical)
			transform.RotateAround (transform.position, Vector3.up, _Speed * Time.deltaTime);


	}

	void OnCollisionEnter(Collision col){
		
		if (col.gameObject.tag == "Player") {
			col.gameObject.GetComponent<Death>().Die();
		}
		
	}
}
