/*
 * Sets PedalRacePressed from each OnPress call, converting the untyped argument through Boo's
 * ToBool.
 */
using UnityEngine;

public class PedaRaceButton : MonoBehaviour {

	public bool PedalRacePressed;	
	public void OnPress (object isPressed) { if (Boo.Lang.Runtime.RuntimeServices.ToBool(isPressed)) PedalRacePressed = true; else PedalRacePressed = false; }
}
