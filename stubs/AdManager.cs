// Stand-in for the ad network: a requested video is ready at once and counts as watched.

public class AdManager : ALRORIOSingleton<AdManager> {

	bool videoReady;

	public void RequestRewardedVideo () {
		videoReady = true;
	}

	public void ShowRewardedVideo (System.Action onRewarded) {
		if(videoReady){
			videoReady = false;
			onRewarded();
		}
	}
}
