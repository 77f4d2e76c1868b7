/*
 * Moves an elevator child object upward with rigidbody moves in FixedUpdate, using _Type as a
 * small state machine. A Start elevator rises until its y passes 1.315, then plays the door clip,
 * opens and switches to Stop. An End elevator opens at scene start and waits for Close, which
 * AscensorDetector calls on player contact. Close switches to Wait; once a step counter passes 120
 * the state becomes End, the elevator rises, and when its y exceeds 8 Game.LevelCompleted ends the
 * level.
 */
using UnityEngine;

public class Ascensor : MonoBehaviour {

	public enum Type { Start, End ,Wait, Stop};

	public Type _Type = Type.Stop;
	public float _Speed = 1;
	public AudioClip _OpenDoor;
	public AudioClip _CloseDoor;
	public AudioClip _Running;

	private bool _Closed;
	private int _Counter;

	private GameObject _Controller;
	private GameObject _Elevator;

	private AnimationState _OpeningAnim;
	private AnimationState _ClosingAnim;

	// Use this for initialization
	void Start () {

		_Controller = this.gameObject;

		_Elevator = _Controller.transform.FindChild("____________ ______").gameObject;

		_OpeningAnim = _Controller.animation["Open"];

		_ClosingAnim = _Controller.animation["Close"];

		if (_Type == Type.End) {
			_Closed = false;
			_Counter = 0;
			Open();
		}



	}
	
	// Update is called once per frame
	void FixedUpdate () {

		if (_Type == Type.Start) {

			// Each step raises y by _Speed times the step length, so the last move can overshoot
			// 1.315 by up to one step before the else branch runs.
			if(_Elevator.transform.position.y <= 1.315f){

				if(!audio.isPlaying){
					audio.clip = _Running;
					audio.Play();
				}

				float Destino = _Elevator.transform.position.y + (_Speed * Time.deltaTime);
				
				Vector3 Posicio = new Vector3 (_Elevator.transform.position.x, Destino, _Elevator.transform.position.z);
				
				_Elevator.rigidbody.MovePosition(Posicio);

			}else{
				audio.clip = _OpenDoor;
				audio.Play();
				this.Open();
				_Type = Type.Stop;
			}

		}

		if (_Type == Type.Wait) {

			// Post-increment compares the old value: counts 0 to 120 fail, so _Closed becomes true
			// on the 122nd step after Close, and the next two checks switch to End and start
			// moving in that same step.
			if(_Counter++ > 120){
				_Closed = true;
			}
		}

		if (_Type == Type.Wait && _Closed) {
			_Type = Type.End;
		}

		if (_Type == Type.End && _Closed) {

			if(!audio.isPlaying){
				audio.clip = _Running;
				audio.Play();
			}

			float Destino = _Elevator.transform.position.y + (_Speed * Time.deltaTime);

			Vector3 Posicio = new Vector3 (_Elevator.transform.position.x, Destino, _Elevator.transform.position.z);
			
			_Elevator.rigidbody.MovePosition(Posicio);

		}

		// Checked in every state, so whichever elevator rises past y 8 ends the level on each step
		// it stays there.
		if (_Elevator.transform.position.y > 8f) {
		
			LevelCompleted();

		}


		// Clears the clip once stopped and silent, so a later isPlaying check starts from an empty
		// source.
		if (_Type == Type.Stop && !audio.isPlaying) {
		
			audio.clip = null;

		}

	}

	void Update(){

	}

	public void Open(){
		this._OpeningAnim.speed=0.3f;
		this._OpeningAnim.weight=0.2f;
		this._OpeningAnim.enabled=true;
	}

	/// <summary>
	/// Starting Wait here is what arms the countdown in FixedUpdate.
	/// </summary>
	public void Close(){

		audio.clip = _CloseDoor;
		audio.Play();

		this._ClosingAnim.speed=0.3f;
		this._ClosingAnim.weight=0.2f;
		this._ClosingAnim.enabled=true;
		_Type = Type.Wait;
	}
	
	void LevelCompleted(){
		Game.LevelCompleted ();
	}
}
