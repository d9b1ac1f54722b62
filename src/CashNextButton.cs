/*
 * Wires the attached button so a click hides its parent panel and re-shows the view RewardsHandler
 * last recorded as active.
 */
using UnityEngine;
using UnityEngine.UI;

public class CashNextButton : MonoBehaviour {

	private Button myButton;

	// Use this for initialization
	void Start () {
		
		myButton = GetComponent<Button>();
		myButton.onClick.AddListener(() => 
			BackToLastMenu()
		);

	}
	
	void BackToLastMenu(){

		transform.parent.gameObject.SetActive(false);
		RewardsHandler.Instance.lastActiveView.SetActive(true);
	}
}
