using UnityEngine;

public class Rotater : MonoBehaviour {

	public Vector3 axis;
	public float speed;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// Rotates by axis*speed every frame, so the turn rate follows the frame rate.
		transform.Rotate(axis*speed);

	}
}
