using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject pausebutton;
	// Use this for initialization
	void Start () 
	{
		// Stays hidden until Pause is called during a race.
		pausebutton.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void Pause()
	{
		pausebutton.SetActive(true);
	}
}
