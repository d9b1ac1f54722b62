using UnityEngine;

public class CashStartScreen : MonoBehaviour {

	void OnEnable(){

		// Each enable requests a rewarded video, skipped when no AdManager exists.
		if(ALRORIOSingleton<AdManager>.I){
			ALRORIOSingleton<AdManager>.I.RequestRewardedVideo();
		}

	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
