using UnityEngine;

public class PlayHorn : MonoBehaviour {
	public AudioClip horn;

	PressHorn scriptHorn;
	// Use this for initialization
	void Start () {



	}

}
