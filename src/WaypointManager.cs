/*
 * Drives each registered traffic car's LateCustomUpdate from one LateUpdate. It rebuilds the car
 * list from TrafficParent's children one second after start and every five seconds after that.
 */
using UnityEngine;

public class WaypointManager : ALRORIOSingleton<WaypointManager>{

	public s_Waypoints[] sCars;
	public int sCarsNum; 

	public Transform carsParent;

	// Use this for initialization
	void Start () {

		carsParent = GameObject.Find("TrafficParent").transform;

		InvokeRepeating("RegisterCar", 1, 5);
	}
	
	// Update is called once per frame
	void LateUpdate () {

		if(sCarsNum>0){
			for(int c=0; c<sCarsNum; c++){
				if(sCars[c] != null){
					sCars[c].LateCustomUpdate();
				}
			}
		}

	}

	public void RegisterCar(){

		int i=0;
		int iMax = carsParent.childCount;

		sCars = new s_Waypoints[iMax];


		foreach (Transform child in carsParent)
		{
			// A child without s_Waypoints leaves a null slot, which LateUpdate skips.
			sCars[i] = child.gameObject.GetComponent<s_Waypoints>();

			i++;
		}

		sCarsNum = sCars.Length;
	}

	public void DeregisterCar(){
	
		sCars = FindObjectsOfType<s_Waypoints>();
		sCarsNum = sCars.Length;
	}

}
