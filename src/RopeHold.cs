using UnityEngine;

public class RopeHold : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Grab fires only if a swipe-up is active when the player enters the trigger. A swipe made
	/// later while still inside does nothing.
	/// </summary>
	void OnTriggerEnter(Collider Player)
	{
		if (Player.tag == "Player" && InputController.Static.swipeUp == true) {

			Debug.Log ("Guss Gaya");
			// Calls Ropehold on the first object tagged "Player", not necessarily on the collider
			// that entered.
			GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerController> ().Ropehold ();
		}
	}
}
