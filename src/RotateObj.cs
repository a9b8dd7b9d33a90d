using UnityEngine;

public class RotateObj : MonoBehaviour {

	public float speed =0.5f;  	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Degrees per second about the local up axis; 0.5 needs 720 seconds per turn.
		transform.Rotate(Vector3.up,Time.deltaTime*speed);
	}
}
