/*
 * Feeds mobile controls into the FirstPersonController on the same object each frame: the joystick
 * vector goes to runAxis and the touch drag distance goes to the mouse look axis.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class MyScript : MonoBehaviour {

	public FixedJoystick moveJoystick;
	public FixedTouchField touchField;
	FirstPersonController fps;

	
	void Start () {
		fps = GetComponent<FirstPersonController> ();
	}
	

	void Update () {
		fps.runAxis = moveJoystick.inputVector;
		fps.m_MouseLook.lookAxis = touchField.TouchDist;
	}
}
