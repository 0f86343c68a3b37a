// The example: plays the Unity engine's part for the game's scripts, and no more. It builds each scene
// that the scripts load, wires each script's fields as the scene would, calls Awake and Start on a load
// and Update every frame, and reads one frame's input a line from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
	public string scene;
	// The objects that the scripts' fields are wired to, and the scene's scripts
	public readonly List<GameObject> objects = new List<GameObject>();
	public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	public Host()
	{
		Load("MainMenu");
	}

	public static void Main()
	{
		var host = new Host();
		Console.WriteLine(host.State());
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			host.Frame(line);
			Console.WriteLine(host.State());
		}
	}

	GameObject Make(string name)
	{
		var made = new GameObject(name);
		objects.Add(made);
		return made;
	}

	GameObject[] MakeThree(string name)
	{
		return new[] { Make(name + "[0]"), Make(name + "[1]"), Make(name + "[2]") };
	}

	T Script<T>() where T : MonoBehaviour, new()
	{
		var script = new GameObject(typeof(T).Name).AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	// Profile and Options have no script in the project: they load as empty scenes.
	public void Load(string level)
	{
		scene = Application.loadedLevelName = level;
		objects.Clear();
		scripts.Clear();
		switch (level)
		{
		case "MainMenu":
			var menu = Script<mainmenu>();
			menu.exit = Make("exit");
			menu.panell = Make("panell");
			break;
		case "Garage":
			var car = Make("RVSport1Car_LOD1").AddComponent<Renderer>();
			var garage = Script<carchange>();
			garage.materials = new[] { new Material("car1"), new Material("car2"), new Material("car3"), new Material("car4") };
			car.sharedMaterial = garage.materials[0];
			garage.racebttn = Make("racebttn");
			garage.allUnLock = Make("allUnLock");
			garage.lockbttn = MakeThree("lockbttn");
			garage.lockpanel = MakeThree("lockpanel");
			garage.pCarDia = MakeThree("pCarDia");
			garage.scoreTxt = Make("scoreTxt");
			garage.scoreTxt.AddComponent<Text>();
			garage.pCar1 = 300;
			garage.pCar2 = 600;
			garage.pCar3 = 900;
			Script<racebutton>().lockpanel = Make("lockpanel");
			break;
		case "Objective":
			Script<objscene>();
			break;
		case "Race":
			Script<pause>().pausebutton = Make("pausebutton");
			var camera = Make("Camera");
			camera.transform.position = new Vector3(4, 3, 5);
			var billboard = Script<LookAtCamera>();
			billboard.cameraToLookAt = camera.AddComponent<Camera>();
			billboard.transform.position = new Vector3(1, 0, 1);
			Script<PedaButton>();
			Script<PedaRaceButton>();
			break;
		}
		Send("Awake");
		Send("Start");
	}

	void Send(string message)
	{
		foreach (var script in scripts)
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
	}

	// One frame: "script.method" presses a button, "script.OnPress true" sends a press state, "Escape" is the back key.
	public void Frame(string line)
	{
		var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		Input.keyDown = line.Trim() == "Escape" ? KeyCode.Escape : KeyCode.None;
		if (words.Length > 0 && Input.keyDown == KeyCode.None)
		{
			var name = words[0].Split('.');
			var script = scripts.FirstOrDefault(s => s.GetType().Name == name[0]);
			var method = script != null && name.Length == 2 ? script.GetType().GetMethod(name[1]) : null;
			if (method == null)
				Console.WriteLine("No button " + words[0] + " in " + scene);
			else
				method.Invoke(script, words.Length > 1 ? new object[] { bool.Parse(words[1]) } : null);
		}
		Send("Update");
		if (Application.loadedLevelName != scene)
			Load(Application.loadedLevelName);
	}

	// The scene, the objects shown, the balance, the car, the pedals, the billboard and PlayerPrefs
	public string State()
	{
		var parts = new List<string> { scene, "shown: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name)) };
		foreach (var o in objects)
		{
			if (o.GetComponent<Text>() is Text balance)
				parts.Add("balance: " + balance.text);
			if (o.GetComponent<Renderer>() is Renderer car)
				parts.Add("car: " + car.sharedMaterial.name);
		}
		foreach (var script in scripts)
			switch (script)
			{
			case PedaButton pedal:
				parts.Add("pedal: " + pedal.PedalPressed);
				break;
			case PedaRaceButton pedal:
				parts.Add("race pedal: " + pedal.PedalRacePressed);
				break;
			case LookAtCamera billboard:
				parts.Add("billboard faces " + billboard.transform.lookedAt);
				break;
			}
		parts.Add("prefs: " + string.Join(" ", PlayerPrefs.all.Select(p => p.Key + "=" + p.Value)));
		return string.Join(" | ", parts);
	}
}
