// Stand-in for the standard-asset camera rotator: the game sets only these two fields, and it turns nothing.
using UnityEngine;

public class SimpleMouseRotator : MonoBehaviour {

	public float rotationSpeed;
	public bool autoZeroVerticalOnMobile;
}
