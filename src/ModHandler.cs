/*
 * A Unity component that holds a car's tuning values as inspector-editable public fields and shows
 * or hides whichever panel object it is handed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class ModHandler : MonoBehaviour {
	
	public int selectedCarIndex;
	public float vehicleMass;

	/// <summary>
	/// Header and Range only shape the inspector; Range keeps the slider within 0 to 1 there but
	/// does not clamp values set from code.
	/// </summary>
	[Header ("Handling & behavior")]
	[Range (0, 1)]
	public float antiRoll = 0.2f;

	public float maxSteerAngle = 35;

	[Header ("Motor")]
	public float maxSpeedForward = 27.78f;
	public float maxDriveForce = 2000;
	public float driveForceToMaxSlip = 1000;

	
	[Header ("Brakes")]
	public float maxBrakeForce = 3000;
	public float brakeForceToMaxSlip = 1000;
	public float maxBrakeSlip = 2f;

	
	[Header ("Driving aids")]
	[Range (0, 1)]
	public float tcRatio = 1;
	[Range (0, 1)]
	public float absRatio = 1;
	[Range (0, 1)]
	public float espRatio = 0.5f;

	// Start is called before the first frame update
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// A null argument throws here, since SetActive is called on it directly.
	/// </summary>
	public void OpenModPanel (GameObject g) {
		g.SetActive (true);
	}

	public void CloseModPanel (GameObject g) {
		g.SetActive (false);
	}
}
