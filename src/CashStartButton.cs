/*
 * On click, passes its parent panel to RewardsHandler to load the watch view, and registers itself
 * with RewardsHandler after a short delay when an instance exists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CashStartButton : MonoBehaviour {

	private Button myButton;

	// Use this for initialization
	void Start () {

		myButton = GetComponent<Button>();
		
		// Without a RewardsHandler instance, registration is skipped entirely.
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
		
		RewardsHandler.Instance.LoadStartWatchView(transform.parent.gameObject);

	}
}
