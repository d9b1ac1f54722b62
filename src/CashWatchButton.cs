/*
 * Keeps the watch button disabled for a countdown whenever it is enabled and shows the remaining
 * seconds on its label. It then enables the button so a click asks RewardsHandler to start the
 * reward video. It also registers itself with RewardsHandler after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CashWatchButton : MonoBehaviour {

	private Button myButton;
	private Text watchLabel;
	private string watchText = "WATCH NOW";

	private float waitTime = 5;
	private float timer;

	void OnEnable(){
		// Resetting here restarts the five-second wait every time the object is re-enabled.
		timer = waitTime;
	}

	// Use this for initialization
	void Start () {
		
		myButton = GetComponent<Button>();

		watchLabel = GetComponentInChildren<Text>();

		if(RewardsHandler.Instance){
			StartCoroutine(RegisterButtonDelayed());
		}

		myButton.onClick.AddListener(() => 
			RewardedVideo()
		);
	}


	IEnumerator RegisterButtonDelayed(){
		yield return new WaitForSeconds(0.05f);
		RewardsHandler.Instance.RegisterButton(gameObject);
	}

	void RewardedVideo(){
		
		RewardsHandler.Instance.StartRewardVideo();

	}

	void Update(){
	
		if(watchLabel){

			timer -= Time.deltaTime;
			if(timer > 0){
				myButton.interactable = false;
				watchLabel.text = "WAIT " + timer.ToString("F1") + "s";
			} else {
				timer = 0;
				myButton.interactable = true;
				watchLabel.text = watchText;
			}
		}
	}
}
