using UnityEngine;

/// <summary>
/// The player; RopeHold hands it the rope.
/// </summary>
public class PlayerController : MonoBehaviour
{
	/// <summary>
	/// Takes hold of the rope and plays the rope animation.
	/// </summary>
	public void Ropehold()
	{
		GetComponent<Animation>().Play("Ropehold");
	}
}
