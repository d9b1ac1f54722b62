/*
 * Each LateCustomUpdate call moves speed × deltaTime toward the current waypoint; once it lands
 * there, it targets the next, wrapping to the first.
 */
using UnityEngine;

public class s_Waypoints : MonoBehaviour {

	public Transform[] waypoints;
	public float speed = 10;

	private int current;

	public void LateCustomUpdate () {

		Vector3 target = waypoints[current].position;
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);

		if(transform.position == target){
			current = (current + 1) % waypoints.Length;
		}
	}
}
