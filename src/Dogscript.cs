/*
 * Slides its object along its own negative x axis each frame and sets speed to zero on hitting a
 * Player-tagged object.
 */
using UnityEngine;

public class Dogscript : MonoBehaviour
{
	public float speed = 7f;

	private void Update()
	{
		transform.Translate(-Vector3.right * Time.deltaTime * speed);
	}

	private void OnCollisionEnter(Collision Col)
	{
		if (Col.gameObject.tag == "Player")
		{
			Debug.Log("Accident ho gaya");
			speed = 0f;
		}
	}
}
