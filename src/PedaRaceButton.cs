using UnityEngine;

public class PedaRaceButton : MonoBehaviour {

	public bool PedalRacePressed;	
	/// <summary>
	/// Set on press and cleared on release, so this holds only while held.
	/// </summary>
	public void OnPress (object T) { if (Boo.Lang.Runtime.RuntimeServices.ToBool(T)) PedalRacePressed = true; else PedalRacePressed = false; }
}
