// One test a job, through the example's host as the game runs; all in one class, since PlayerPrefs is shared.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// PlayerPrefs is static and lives for the whole run, while xUnit builds a new instance for
	/// each test, so clearing here starts every test with no keys and GetInt reads 0 for any of
	/// them.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Each call builds a fresh Host, which loads MainMenu and runs its Awake and Start, then plays
	/// each line as one frame. A scene asked for in a frame loads at that frame's end, so the next
	/// line already reaches the new scene's scripts.
	/// </summary>
	static Host Play(params string[] lines)
	{
		var host = new Host();
		foreach (var line in lines)
			host.Frame(line);
		return host;
	}

	/// <summary>
	/// Single throws on zero or several matches, so a name wired twice, or not at all, fails the
	/// test. Garage's lone "lockpanel" is a different name from "lockpanel[0]".
	/// </summary>
	static GameObject Get(Host host, string name)
	{
		return host.objects.Single(o => o.name == name);
	}

	static bool Shown(Host host, string name)
	{
		return Get(host, name).activeSelf;
	}

	static string Car(Host host)
	{
		return Get(host, "RVSport1Car_LOD1").GetComponent<Renderer>().sharedMaterial.name;
	}

	[Fact]
	public void MainMenuStartGivesABalanceOf100OnlyWhenNoneIsLeft()
	{
		// With no frames played, only MainMenu's Awake and Start have run when the balance is
		// read.
		var host = Play();
		Assert.Equal(100, PlayerPrefs.GetInt("RaceScore"));
		Assert.False(Shown(host, "exit"));
		Assert.True(Shown(host, "panell"));
		// Each Play reloads MainMenu against the prefs left behind. A balance of -5 is expected to
		// become 100, and 7 to stay 7.
		PlayerPrefs.SetInt("RaceScore", -5);
		Play();
		Assert.Equal(100, PlayerPrefs.GetInt("RaceScore"));
		PlayerPrefs.SetInt("RaceScore", 7);
		Play();
		Assert.Equal(7, PlayerPrefs.GetInt("RaceScore"));
	}

	[Theory]
	[InlineData("mainmenu.Singlebttn", "Garage")]
	[InlineData("mainmenu.probttn", "Profile")]
	[InlineData("mainmenu.optbttn", "Options")]
	public void MainMenuButtonsLoadTheirScene(string button, string scene)
	{
		Assert.Equal(scene, Play(button).scene);
	}

	[Fact]
	public void RateUsAndFeedbackOpenTheStorePage()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Play("mainmenu.rateus", "mainmenu.feedback");
		Assert.Equal(2, output.ToString().Split("OpenURL https://play.google.com/store/apps/dev?id=").Length - 1);
	}

	[Fact]
	public void ExitPromptOpensOnQuitAndEscapeAndQuitsOnYes()
	{
		var host = Play("mainmenu.quit");
		Assert.True(Shown(host, "exit"));
		Assert.False(Shown(host, "panell"));
		host.Frame("mainmenu.no");
		Assert.False(Shown(host, "exit"));
		Assert.True(Shown(host, "panell"));
		host.Frame("Escape");
		Assert.True(Shown(host, "exit"));
		Assert.False(Shown(host, "panell"));
		// hasQuit is static and may still be true from an earlier test, so it is reset before
		// "yes" to show that this frame set it.
		Application.hasQuit = false;
		host.Frame("mainmenu.yes");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void GaragePreviewsALockedCarButChoosesOnlyAnUnlockedOne()
	{
		var host = Play("mainmenu.Singlebttn", "carchange.car3buttn");
		Assert.Equal("car3", Car(host));
		Assert.Equal(0, PlayerPrefs.GetInt("carmaterial"));
		Assert.True(Shown(host, "lockbttn[1]"));
		Assert.False(Shown(host, "racebttn"));
		// Setting a key between frames stands in for a purchase, and the next button press reads
		// it.
		PlayerPrefs.SetInt("CarUnLock3", 1);
		host.Frame("carchange.car4buttn");
		Assert.Equal("car4", Car(host));
		Assert.Equal(3, PlayerPrefs.GetInt("carmaterial"));
		Assert.False(Shown(host, "lockbttn[1]"));
		Assert.True(Shown(host, "racebttn"));
		host.Frame("carchange.car1buttn");
		Assert.Equal("car1", Car(host));
		Assert.Equal(0, PlayerPrefs.GetInt("carmaterial"));
	}

	[Fact]
	public void CarShopSellsACarForAtMostTheBalance()
	{
		// A balance of 299 is one below pCar1 = 300, so the buy dialog is expected to stay hidden.
		// At exactly 300 it opens, and the purchase leaves 300 - 300 = 0, shown as "$ 0".
		PlayerPrefs.SetInt("RaceScore", 299);
		var host = Play("mainmenu.Singlebttn", "carchange.car2buttn", "carchange.lock1");
		Assert.True(Shown(host, "lockpanel[0]"));
		Assert.False(Shown(host, "pCarDia[0]"));
		PlayerPrefs.SetInt("RaceScore", 300);
		host.Frame("carchange.noBtn");
		host.Frame("carchange.lock1");
		Assert.True(Shown(host, "pCarDia[0]"));
		host.Frame("carchange.PurCar1");
		Assert.Equal(0, PlayerPrefs.GetInt("RaceScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarUnLock1"));
		Assert.Equal(1, PlayerPrefs.GetInt("carmaterial"));
		Assert.Equal("$ 0", Get(host, "scoreTxt").GetComponent<UnityEngine.UI.Text>().text);
		Assert.False(Shown(host, "pCarDia[0]"));
		Assert.False(Shown(host, "lockbttn[0]"));
		host.Frame("carchange.car4buttn");
		host.Frame("carchange.lock3");
		Assert.True(Shown(host, "lockpanel[2]"));
		host.Frame("carchange.noBtn");
		// After noBtn, none of the three lock panels or the three buy dialogs may still be shown.
		Assert.DoesNotContain(host.objects, o => o.activeSelf && (o.name.StartsWith("lockpanel") || o.name.StartsWith("pCarDia")));
	}

	[Fact]
	public void UnlockAllHidesEveryLockButtonAndTheOffer()
	{
		var host = Play("mainmenu.Singlebttn");
		PlayerPrefs.SetInt("CarUnLock1", 1);
		PlayerPrefs.SetInt("CarUnLock2", 1);
		host.Frame("carchange.car4buttn");
		Assert.True(Shown(host, "allUnLock"));
		Assert.True(Shown(host, "lockbttn[2]"));
		PlayerPrefs.SetInt("unLockAllCars", 1);
		host.Frame("carchange.car4buttn");
		Assert.False(Shown(host, "allUnLock"));
		Assert.False(Shown(host, "lockbttn[2]"));
		Assert.True(Shown(host, "racebttn"));
		PlayerPrefs.SetInt("unLockAllCars", 0);
		PlayerPrefs.SetInt("CarUnLock3", 1);
		// A fresh Play reloads Garage with all three CarUnLock keys set and unLockAllCars at 0,
		// and the offer is still expected hidden.
		host = Play("mainmenu.Singlebttn", "carchange.car2buttn");
		Assert.False(Shown(host, "allUnLock"));
	}

	[Fact]
	public void GarageSetsUpTheRaceAndLeaves()
	{
		// The 9s are set before the Garage loads, and the test expects them to be replaced with 3,
		// 4 and 1.
		PlayerPrefs.SetInt("Opponents", 9);
		PlayerPrefs.SetInt("Laps", 9);
		PlayerPrefs.SetInt("RaceType", 9);
		var host = Play("mainmenu.Singlebttn");
		Assert.Equal(new[] { 3, 4, 1 }, new[] { "Opponents", "Laps", "RaceType" }.Select(PlayerPrefs.GetInt));
		Assert.False(Shown(host, "lockpanel"));
		host.Frame("racebutton.lock1");
		Assert.True(Shown(host, "lockpanel"));
		host.Frame("racebutton.no");
		Assert.False(Shown(host, "lockpanel"));
		host.Frame("racebutton.Racebutton");
		Assert.Equal("Objective", host.scene);
		Assert.Equal("MainMenu", Play("mainmenu.Singlebttn", "racebutton.Backbttn").scene);
	}

	[Fact]
	public void ObjectiveGoesToTheRaceOrBackToTheGarage()
	{
		// new Host still loads MainMenu first, so its Start has run before Objective is loaded
		// directly.
		var host = new Host();
		host.Load("Objective");
		host.Frame("objscene.racebttn");
		Assert.Equal("Race", host.scene);
		host.Load("Objective");
		host.Frame("objscene.bckbttn");
		Assert.Equal("Garage", host.scene);
	}

	[Fact]
	public void RacePausesFacesTheCameraAndHoldsPedalsWhilePressed()
	{
		var host = new Host();
		host.Load("Race");
		Assert.False(Shown(host, "pausebutton"));
		host.Frame("pause.Pause");
		Assert.True(Shown(host, "pausebutton"));
		// The camera sits at (4, 3, 5) and the billboard at (1, 0, 1). The expected target (4, 0,
		// 5) keeps the camera's x and z and the billboard's own height of 0.
		Assert.Equal(new Vector3(4, 0, 5), host.scripts.OfType<LookAtCamera>().Single().transform.lookedAt);
		var pedal = host.scripts.OfType<PedaButton>().Single();
		var racePedal = host.scripts.OfType<PedaRaceButton>().Single();
		// Frame runs bool.Parse on the second word and passes the resulting bool as OnPress's only
		// argument.
		host.Frame("PedaButton.OnPress true");
		Assert.True(pedal.PedalPressed);
		Assert.False(racePedal.PedalRacePressed);
		host.Frame("PedaRaceButton.OnPress true");
		host.Frame("PedaButton.OnPress false");
		Assert.False(pedal.PedalPressed);
		Assert.True(racePedal.PedalRacePressed);
		host.Frame("PedaRaceButton.OnPress false");
		Assert.False(racePedal.PedalRacePressed);
	}
}
