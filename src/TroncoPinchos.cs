/*
 * Moves the Tronco object back and forth along one world axis at 1 unit per second with rigidbody
 * moves, bouncing between the Inicio and Fin markers. The state "I" raises the chosen coordinate
 * while it is below Inicio's, then flips to "F", which lowers it while it is above Fin's, then
 * flips back. Inicio must therefore lie on the higher side of the axis and Fin on the lower.
 */
using UnityEngine;

public class TroncoPinchos : MonoBehaviour {

	public enum Eje { X, Z, Y };

	public Transform Inicio;
	public Transform Fin;
	public GameObject Tronco;

	public Eje _Eje;
	
	/// <summary>
	/// Either "I" or "F"; it starts by moving toward Inicio.
	/// </summary>
	string Direccion = "I";

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void FixedUpdate () {

		if (Direccion == "I") {
			
			if(_Eje == Eje.Z){
				// With a 0.02 s fixed step the log moves 0.02 per step, so from z 0 toward an
				// Inicio at z 3 it takes about 150 steps and may pass the marker by up to one
				// step.
				if (Inicio.position.z > Tronco.transform.position.z) {
					float Destino = Tronco.transform.position.z + 1 * Time.deltaTime;
					Vector3 Moverse = new Vector3 (Tronco.transform.position.x, Tronco.transform.position.y, Destino);
					Tronco.rigidbody.MovePosition (Moverse);
				} else {
					// The step that flips direction makes no move, so the log pauses for one
					// physics step at each end.
					Direccion = "F";
				}
			}
			if(_Eje == Eje.X){
				if (Inicio.position.x > Tronco.transform.position.x) {
					float Destino = Tronco.transform.position.x + 1 * Time.deltaTime;
					Vector3 Moverse = new Vector3 (Destino, Tronco.transform.position.y, Tronco.transform.position.z);
					Tronco.rigidbody.MovePosition (Moverse);
				} else {
					Direccion = "F";
				}
			}
			if(_Eje == Eje.Y){
				if (Inicio.position.y > Tronco.transform.position.y) {
					float Destino = Tronco.transform.position.y + 1 * Time.deltaTime;
					Vector3 Moverse = new Vector3 (Tronco.transform.position.x, Destino, Tronco.transform.position.z);
					Tronco.rigidbody.MovePosition (Moverse);
				} else {
					Direccion = "F";
				}
			}
			
		} else if (Direccion == "F") {
			
			if(_Eje == Eje.Z){
				if (Fin.position.z < Tronco.transform.position.z) {
					// Same rate as the climb, in the other direction, so a full round trip between
					// markers 3 apart takes about 6 seconds.
					float Destino = Tronco.transform.position.z - 1 * Time.deltaTime;
					Vector3 Moverse = new Vector3 (Tronco.transform.position.x, Tronco.transform.position.y, Destino);
					Tronco.rigidbody.MovePosition (Moverse);
				} else {
					Direccion = "I";
				}
		   }
			if(_Eje == Eje.X){
				if (Fin.position.x < Tronco.transform.position.x) {
					float Destino = Tronco.transform.position.x - 1 * Time.deltaTime;
					Vector3 Moverse = new Vector3 (Destino, Tronco.transform.position.y, Tronco.transform.position.z);
					Tronco.rigidbody.MovePosition (Moverse);
				} else {
					Direccion = "I";
				}
			}
			if(_Eje == Eje.Y){
				if (Fin.position.y < Tronco.transform.position.y) {
					float Destino = Tronco.transform.position.y - 1 * Time.deltaTime;
					Vector3 Moverse = new Vector3 (Tronco.transform.position.x, Destino, Tronco.transform.position.z);
					Tronco.rigidbody.MovePosition (Moverse);
				} else {
					Direccion = "I";
				}
			}
		}
	}
}
