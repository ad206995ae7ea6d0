using UnityEngine;

/// <summary>
/// Reads the pointer as a phone delivers a touch: press, move, release. A release after a move
/// that is mostly upward sets swipeUp, which stays true until the next press.
/// </summary>
public class InputController : MonoBehaviour
{
	public static InputController Static;

	public bool swipeUp;

	private Vector3 pressPosition;

	void Awake()
	{
		Static = this;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			swipeUp = false;
			pressPosition = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0))
		{
			Vector3 move = Input.mousePosition - pressPosition;
			if (move.y > Mathf.Abs(move.x))
			{
				swipeUp = true;
			}
		}
	}
}
