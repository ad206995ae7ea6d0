/*
 * Moves its object along its own negative z axis every frame and halts it after colliding with
 * anything tagged Player, Destroy, Obstacle or CycleCar.
 */
using UnityEngine;

public class Accident : MonoBehaviour
{
	public float speed = 7f;

	private void Update()
	{
		transform.Translate(-Vector3.forward * Time.deltaTime * speed);
	}

	private void OnCollisionEnter(Collision Col)
	{
		// Other tags leave speed unchanged, and nothing in this class ever raises it from zero
		// again.
		if (Col.gameObject.tag == "Player")
		{
			Debug.Log("Accident ho gaya");
			speed = 0f;
		}
		else if (Col.gameObject.tag == "Destroy")
		{
			Debug.Log("Accident ho gaya");
			speed = 0f;
		}
		else if (Col.gameObject.tag == "Obstacle")
		{
			Debug.Log("Accident ho gaya");
			speed = 0f;
		}
		else if (Col.gameObject.tag == "CycleCar")
		{
			Debug.Log("Accident ho gaya");
			speed = 0f;
		}
	}
}
