// The engine's part: loads the scenes, plays frames and clicks as a player.
using UnityEngine;
using UnityEngine.UI;
using static System.Console;

/// <summary>
/// Builds a garage menu scene and a race scene on the engine, then drives them with clicks and
/// timed frames and writes what they show.
/// </summary>
public static class Game {

	public static GameObject garage, modPanel;
	public static RoomConnectionUI room;
	public static CheckpointManager race;
	public static WaypointManager traffic;

	/// <summary>
	/// Sets the active state before adding T, so a component on a hidden object gets OnEnable only
	/// when the object is later shown, not when it is created.
	/// </summary>
	static T Make<T> (string name, GameObject parent = null, bool active = true) where T : Component, new () {
		var g = new GameObject(name);
		if(parent) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Find skips inactive objects, so clicking a hidden button, or one under a hidden parent, does
	/// nothing.
	/// </summary>
	public static void Click (string button) => GameObject.Find(button)?.GetComponent<Button>().Click();

	public static void BuildMenu () {
		Engine.Clear();
		var mod = Make<ModHandler>("Garage");
		garage = mod.gameObject;
		// The panel starts hidden, and both listeners hand it to ModHandler. CloseButton is its
		// child, so it can be clicked only while the panel is shown.
		modPanel = Make<Text>("ModPanel", null, false).gameObject;
		Make<Button>("ModButton", garage).onClick.AddListener(() => mod.OpenModPanel(modPanel));
		Make<Button>("CloseButton", modPanel).onClick.AddListener(() => mod.CloseModPanel(modPanel));
		Make<CashStartButton>("CashButton", garage).gameObject.AddComponent<Button>();

		var rewards = Make<RewardsHandler>("Rewards");
		Make<AdManager>("Ads");
		rewards.watchView = Make<CashStartScreen>("WatchView", null, false).gameObject;
		var watch = Make<CashWatchButton>("WatchButton", rewards.watchView).gameObject;
		watch.AddComponent<Button>();
		watch.AddComponent<Text>();
		rewards.cashScreen = Make<CashScreen>("CashScreen", null, false).gameObject;
		Make<CashNextButton>("NextButton", rewards.cashScreen).gameObject.AddComponent<Button>();

		room = Make<RoomConnectionUI>("Room");
		room.backButton = new GameObject("Back");
		room.retryButton = new GameObject("Retry");
		room.counterLabel = room.gameObject.AddComponent<Text>();
	}

	public static void BuildRace () {
		Engine.Clear();
		var start = new GameObject("Start").transform;
		Make<SceneVehicleSpawner>("Spawner").startingPosition = start;
		var level = new GameObject("Level");
		for(int i = 1; i <= 3; i++) Make<MeshRenderer>("Checkpoint " + i, level);
		race = Make<CheckpointManager>("Race");
		race.LevelCheckpoints = level.transform;
		traffic = Make<WaypointManager>("Traffic");
		var cars = new GameObject("TrafficParent");
		var end = Make<MeshRenderer>("Waypoint", cars).transform;
		end.position = new Vector3(4, 0, 0);
		for(int c = 1; c <= 2; c++){
			var car = Make<s_Waypoints>("Car " + c, cars);
			car.speed = c;
			car.waypoints = new[] { start, end };
		}
	}

	/// <summary>
	/// Runs seconds × 10 frames of 0.1 s each, so Play(5.5f) gives 55 frames and Play(1) gives 10.
	/// </summary>
	public static void Play (float seconds) {
		for(int f = 0; f < seconds * 10; f++) Engine.Frame(0.1f);
	}

	public static void Main () {
		BuildMenu();
		Play(1);
		Click("ModButton");
		Write($"Mod panel opened: {modPanel.activeSelf}");
		Click("CloseButton");
		WriteLine($", closed: {!modPanel.activeSelf}");
		Click("CashButton");
		// 5.5 s passes the 5 s that, per the test, must elapse before a watch click pays out.
		Play(5.5f);
		Click("WatchButton");
		Play(4);
		Click("NextButton");
		WriteLine($"Cash: {RewardsHandler.Instance.cash}, back in the garage: {garage.activeSelf}");
		Write($"Room counter: {room.counterLabel.text}, retry shown: {room.retryButton.activeSelf}");
		room.ResetTime();
		Play(1);
		WriteLine($"; retried: {room.counterLabel.text}, {room.retryButton.activeSelf}");

		BuildRace();
		Play(4);
		// Makes four calls on three checkpoints, and the expected output is 3 of 3, so the extra
		// call does not go past the total.
		for(int i = 0; i < 4; i++) race.UpdateCheckpointIndex();
		WriteLine($"Checkpoints passed: {race.lastSpotPassedIndex} of {race.totalCheckPoints}, from {race.checkpoints[0].gameObject.name}");
		// Cars come back in scene order. Car 2 moves twice as fast, so in the expected output it
		// has already reached x = 4 and is heading back, at 2.2 against Car 1's 2.9.
		var cars = Object.FindObjectsOfType<s_Waypoints>();
		foreach(var car in cars)
			WriteLine($"{car.gameObject.name} at x = {car.transform.position.X:F1}");
		// One of the two cars is hidden before DeregisterCar, and the expected output then reports
		// one car driving.
		cars[0].gameObject.SetActive(false);
		traffic.DeregisterCar();
		WriteLine($"Cars driving: {traffic.sCarsNum}");
	}
}
