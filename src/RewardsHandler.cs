/*
 * Hides the given view and shows the watch view. A finished video adds cashPerVideo (500) to cash
 * and swaps the watch view for the cash screen. RegisterButton shows a button only while an
 * AdManager instance exists.
 */
using UnityEngine;

public class RewardsHandler : MonoBehaviour {

	public static RewardsHandler Instance;

	public GameObject lastActiveView, watchView, cashScreen;

	public int cash, cashPerVideo = 500;

	void Awake () {
		Instance = this;
	}

	public void RegisterButton (GameObject button) {
		button.SetActive(AdManager.I);
	}

	public void LoadStartWatchView (GameObject view) {
		lastActiveView = view;
		view.SetActive(false);
		watchView.SetActive(true);
	}

	public void StartRewardVideo () {
		AdManager.I.ShowRewardedVideo(() => {
			cash += cashPerVideo;
			watchView.SetActive(false);
			cashScreen.SetActive(true);
		});
	}
}
