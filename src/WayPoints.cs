/*
 * Walks the object through Points at 0.03 units per frame. It turns to face the current point and
 * moves on to the next once within 1 unit.
 */
using UnityEngine;

public class WayPoints : MonoBehaviour {

	public GameObject[] Points;

	public int totalPoints;

	private float distance;

	private int index;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		distance = Vector3.Distance (transform.position, Points [index].transform.position);

		if (distance <= 1f) {
		
			// index wraps only after reaching totalPoints, so four points need totalPoints 3 to
			// loop through 0 to 3.
			if (index == totalPoints) {

				index = 0;

			} else {

				index++;

			}

		}

		transform.LookAt (Points [index].transform);

		transform.Translate(0,0,0.03f);
	}
}
