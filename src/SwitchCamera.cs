/*
 * SecondCammera is active only while this control is held down, and is hidden again on release.
 */
using UnityEngine;

public class SwitchCamera : MonoBehaviour {

	public GameObject SecondCammera;
	
	// Use this for initialization
	void Start () {
	
	}

	void OnPress(bool isPressed)
	{
		if(isPressed)
			SecondCammera.SetActive(true);
		else
			SecondCammera.SetActive(false);

	}
}
