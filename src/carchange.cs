/*
 * Runs a car-selection screen. Each car button puts that car's material on a renderer found by
 * name in Start. If the car is unlocked, the button stores the car's index under carmaterial and
 * shows the race button; if not, it shows the car's lock button. Car buttons also set CarPrice, so
 * one must run before the lock and PurCar methods, which compare that price with the stored score
 * and, on purchase, deduct it and set the unlock flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class carchange : MonoBehaviour
{
    /// <summary>
    /// The car buttons read indices 0 to 3, so this array needs four entries.
    /// </summary>
    public Material[] materials;
    private Renderer rend;
  
    public GameObject racebttn;
	public GameObject textii;
	public GameObject textii1;
	public GameObject textii2;
	private int totalScore;
	private int currentScore;
	
	/// <summary>
	/// Index 0, 1 and 2 of lockbttn, lockpanel and pCarDia belong to car 2, 3 and 4.
	/// </summary>
	public GameObject[] lockbttn;
	public GameObject allUnLock;
	public int pCar1;
	public int pCar2;
	public int pCar3;
	public GameObject SucssPurchase;
	public GameObject[] lockpanel;
	public GameObject[] pCarDia;
	public float changeInterval = 0.33f;
	/// <summary>
	/// Holds the price of whichever car button was pressed last.
	/// </summary>
	int CarPrice;
    private Text scoreText;
    public GameObject scoreTxt;
	// Use this for initialization
	void Start ()
    {
        racebttn.SetActive(true);
        scoreText = scoreTxt.GetComponent<Text>();
        // If no object has this name, Find returns null and GetComponent throws.
        rend = GameObject.Find("RVSport1Car_LOD1").GetComponent<Renderer>();
        rend.enabled = true;
        // Every load of this scene resets the selection to car 1.
        PlayerPrefs.SetInt("carmaterial", 0);
		currentScore= PlayerPrefs.GetInt("RaceScore");
		scoreText.text = "$ " + currentScore;
		// GetInt returns 0 for a missing key, so this only turns a negative value (for example -1)
		// into 0.
		if(PlayerPrefs.GetInt("CarUnLock1") <= 0)
		{
			PlayerPrefs.SetInt("CarUnLock1",0);
		}
		if(PlayerPrefs.GetInt("CarUnLock2") <= 0)
		{
			PlayerPrefs.SetInt("CarUnLock2",0);
		}
		if(PlayerPrefs.GetInt("CarUnLock3") <= 0)
		{
			PlayerPrefs.SetInt("CarUnLock3",0);
		}
		if(PlayerPrefs.GetInt("unLockAllCars") == 0)
		{
			PlayerPrefs.SetInt("unLockAllCars",0);
			PlayerPrefs.Save();
		}

		PlayerPrefs.Save ();
		
		// Lock UI starts hidden and appears only once a car button is pressed.
		for(int j=0; j <3; j++)
		{
			lockbttn[j].SetActive(false);
			lockpanel[j].SetActive(false);
			pCarDia[j].SetActive(false);
		}
	}
	// Update is called once per frame
	void Update ()
	{
        // With an empty materials array, the score text is no longer refreshed.
        if (materials.Length == 0) return;
        currentScore = PlayerPrefs.GetInt("RaceScore");
		scoreText.text = "$ " + currentScore;
		
		if(PlayerPrefs.GetInt("CarUnLock1") == 1 && PlayerPrefs.GetInt("CarUnLock2") == 1 && PlayerPrefs.GetInt("CarUnLock3") == 1)
		{
			allUnLock.SetActive(false);
		}
		// This runs every frame, so with this flag set, a lock button shown by a car button is
		// hidden again on the next frame.
		if(PlayerPrefs.GetInt("unLockAllCars") == 1)
		{
				lockbttn[0].SetActive(false);
				lockbttn[1].SetActive(false);
				lockbttn[2].SetActive(false);
				racebttn.SetActive(true);
				allUnLock.SetActive(false);
		}
	}
	public void car1buttn()
	{
		racebttn.SetActive(true);
		Debug.Log("Car 1 click");
        rend.sharedMaterial = materials[0];
		PlayerPrefs.SetInt("carmaterial",0);
        for(int j=0; j <3; j++)
		{
			lockbttn[j].SetActive(false);
			lockpanel[j].SetActive(false);
		}
	} //car2
	public void car2buttn()
	{
		racebttn.SetActive(false);
		lockbttn[1].SetActive(false);
		lockbttn[2].SetActive(false);
		
		CarPrice = pCar1;
		
		Debug.Log("Change car rnder");
        rend.sharedMaterial = materials[1];

        // A value above 0 counts as unlocked; PurCar1 writes 1.
        if (PlayerPrefs.GetInt("CarUnLock1") > 0)
		{
			lockbttn[0].SetActive(false);
			racebttn.SetActive(true);
			PlayerPrefs.SetInt("carmaterial",1);
		}
			else
		{
			// While locked, carmaterial keeps its previous value, so only the preview changes.
			lockbttn[0].SetActive(true);
			racebttn.SetActive(false);
			Debug.Log("Car 2 click");
			
		}
	}		//car 3 
	public void car3buttn()
	{
		lockbttn[0].SetActive(false);
		lockbttn[2].SetActive(false);
		
		CarPrice = pCar2;
		
		racebttn.SetActive(false);
        rend.sharedMaterial = materials[2];
		if(PlayerPrefs.GetInt("CarUnLock2") > 0)
		{
			lockbttn[1].SetActive(false);
			Debug.Log("Car 3 click");
			racebttn.SetActive(true);
			PlayerPrefs.SetInt("carmaterial",2);
		}
		else
		{
			lockbttn[1].SetActive(true);
			racebttn.SetActive(false);
			Debug.Log("Car 3 click");
		}
    }			//car 4 
	public void car4buttn()
	{
        lockbttn[0].SetActive(false);
		lockbttn[1].SetActive(false);
		
		CarPrice = pCar3;
		Debug.Log("Car 4 click");
        rend.sharedMaterial = materials[3];
        if (PlayerPrefs.GetInt("CarUnLock3") > 0)
		{
			Debug.Log("Car 4 click");
			lockbttn[2].SetActive(false);
			racebttn.SetActive(true);
			PlayerPrefs.SetInt("carmaterial",3);
		}
		else
		{
			lockbttn[2].SetActive(true);
			Debug.Log("Car 4 click");
			racebttn.SetActive(false);
		}
	}
	public void lock1()
	{
		lockpanel[1].SetActive(false);
		lockpanel[2].SetActive(false);
		// For example, a score of 100 against a price of 150 opens lockpanel[0], while a price of
		// 80 opens pCarDia[0].
		if(currentScore >= CarPrice)
		{
			pCarDia[0].SetActive(true);
		}
		else
		{
		lockpanel[0].SetActive(true);
		}
	}
	public void lock2()
	{
		lockpanel[0].SetActive(false);
		lockpanel[2].SetActive(false);
		if(currentScore >= CarPrice)
		{
			pCarDia[1].SetActive(true);
		}
		else
		{
		lockpanel[1].SetActive(true);
		}
			
	}
	public void lock3()
	{
		lockpanel[1].SetActive(false);
		lockpanel[0].SetActive(false);
		if(currentScore >= CarPrice)
		{
			pCarDia[2].SetActive(true);
		}
		else
		{
		lockpanel[2].SetActive(true);
		}
	}
	/// <summary>
	/// Relies on lock1 having checked the score; with score 100 and price 80, this saves 20.
	/// </summary>
	public void PurCar1()
	{		
		Debug.Log(currentScore+"---------------------"+CarPrice);
		currentScore = currentScore - CarPrice; 

		PlayerPrefs.SetInt("RaceScore", currentScore);
		PlayerPrefs.SetInt("CarUnLock1",1);
		// The bought car becomes the selected car at once.
		PlayerPrefs.SetInt("carmaterial",1);
        PlayerPrefs.Save();
		scoreText.text = "$ " + currentScore;
		racebttn.SetActive(true);
		lockbttn[0].SetActive(false);
		pCarDia[0].SetActive(false);
		Debug.Log("Succesfuly get Car");
	}
	public void PurCar2()
	{
		
			currentScore = currentScore - CarPrice; 
		
		PlayerPrefs.SetInt("RaceScore", currentScore);
		PlayerPrefs.SetInt("CarUnLock2",1);
		PlayerPrefs.SetInt("carmaterial",2);
        PlayerPrefs.Save();
		scoreText.text = "$ " + currentScore;
		racebttn.SetActive(true);
		lockbttn[1].SetActive(false);
		pCarDia[1].SetActive(false);
		Debug.Log("Succesfuly get Car");
	}
	public void PurCar3()
	{
	
		currentScore = currentScore - CarPrice; 
		
		PlayerPrefs.SetInt("RaceScore", currentScore);
		PlayerPrefs.SetInt("CarUnLock3",1);
	PlayerPrefs.SetInt("carmaterial",3);
        PlayerPrefs.Save();
		scoreText.text = "$ " + currentScore;
		racebttn.SetActive(true);
		lockbttn[2].SetActive(false);
		pCarDia[2].SetActive(false);
		Debug.Log("Succesfuly get Car");
	}
	/// <summary>
	/// Closes every panel and dialog without touching the score or the unlock flags.
	/// </summary>
	public void noBtn()
	{
		for(int j=0; j <3; j++)
		{
			lockpanel[j].SetActive(false);
			pCarDia[j].SetActive(false);
		}
	}
	public void InAppButtonClick()
	{
	}
	
	
}
