/*
 * Keeps a public flag equal to the boolean value of the latest OnPress argument.
 */
using UnityEngine;

public class PedaButton : MonoBehaviour {

	public bool PedalPressed;	
	public void OnPress (object isPressed) { if (Boo.Lang.Runtime.RuntimeServices.ToBool(isPressed)) PedalPressed = true; else PedalPressed = false; }
}
