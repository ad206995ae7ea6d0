/*
 * Turns its transform from mouse movement: yaw and pitch, yaw only, or pitch only, depending on
 * axes. Pitch is kept as a clamped running total in rotationY, while yaw is read back from the
 * current angles.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
	public RotationAxes axes;
	public float sensitivityX = 15f;
	public float sensitivityY = 15f;
	public float minimumX = -360f;
	public float maximumX = 360f;
	public float minimumY = -60f;
	public float maximumY = 60f;
	private float rotationY;

	private void Start()
	{
		if (GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}

	private void Update()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			// Clamping the stored total avoids Euler wrap-around; with the defaults, pitch stays
			// within 60 degrees up or down.
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			// Negated because a positive x rotation tilts the view down, so moving the mouse up
			// looks up.
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0f);
		}
		else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0f, Input.GetAxis("Mouse X") * sensitivityX, 0f);
		}
		else
		{
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0f);
		}
	}

	public enum RotationAxes
	{
		MouseXAndY,
		MouseX,
		MouseY
	}
}
