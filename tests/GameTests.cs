/*
 * Runs the example against its exact console output. It then checks that a watch click after 4.75
 * s adds no cash while one after 5 s adds 500. Without an AdManager instance, the cash button is
 * not found.
 */
using UnityEngine;
using Xunit;

// One class, one scene.
public class GameTests {

	[Fact]
	public void ExamplePlaysEachJob () {
		var output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		Game.Main();
		Assert.Equal("Mod panel opened: True, closed: True\nCash: 500, back in the garage: True\nRoom counter: 0.0, retry shown: True; retried: 9.0, False\nCheckpoints passed: 3 of 3, from Start\nCar 1 at x = 2.9\nCar 2 at x = 2.2\nCars driving: 1\n", output.ToString());
	}

	[Fact]
	public void WatchWaitsEachTimeAndCashButtonsNeedAds () {
		Game.BuildMenu();
		Game.Play(1);
		for(int video = 0; video < 2; video++){
			Game.Click("CashButton");
			Engine.Frame(4.75f);
			Game.Click("WatchButton");
			Assert.Equal(video * 500, RewardsHandler.Instance.cash);
			Engine.Frame(0.25f);
			Game.Click("WatchButton");
			Engine.Frame(0.25f);
			Game.Click("NextButton");
		}
		Game.BuildMenu();
		AdManager.I = null;
		Game.Play(1);
		Assert.Null(GameObject.Find("CashButton"));
	}
}
