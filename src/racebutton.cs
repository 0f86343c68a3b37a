/*
 * Sets up a race: Start hides the lock panel and saves 3 opponents, 4 laps and race type 1 to
 * PlayerPrefs for later scenes. The buttons load Objective or MainMenu, or toggle the lock panel.
 */
using UnityEngine;

public class racebutton : MonoBehaviour 
{
		public GameObject lockpanel;
	
		// Use this for initialization
		void Start () 
		{
			lockpanel.SetActive(false);
			PlayerPrefs.SetInt("Opponents",3);
			PlayerPrefs.SetInt("Laps",4);
			PlayerPrefs.SetInt("Opponents", 3);
			PlayerPrefs.SetInt("RaceType",1);
			PlayerPrefs.Save();
		}
	
		// Update is called once per frame
		void Update () 
		{
		}
		public void Racebutton()
		{
			Application.LoadLevel("Objective");	
		}
		public void Backbttn()
		{
			Application.LoadLevel("MainMenu");	
		}
		public void lock1()
		{
			lockpanel.SetActive(true);
		}
		public void yes()
		{
			
		}
		public void no()
		{
			lockpanel.SetActive(false);
		}
}
