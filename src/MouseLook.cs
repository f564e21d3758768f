/*
 * Turns the transform from mouse input. Yaw adds to the current angle, while pitch accumulates in
 * rotationY, clamped between minimumY and maximumY.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
	public RotationAxes axes = RotationAxes.MouseXAndY;

	public float sensitivityX = 15f;

	public float sensitivityY = 15f;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	float rotationY;

	void Update()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			float rotationX = transform.localEulerAngles.y + (Input.GetAxis("Mouse X")*sensitivityX);

			rotationY += Input.GetAxis("Mouse Y")*sensitivityY;
			// For example, rotationY 55 plus a delta of 10 clamps to 60.
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			
			// Pitch is negated so that positive mouse Y tilts the view upward.
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0.0f);
		}
		else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0, Input.GetAxis("Mouse X")*sensitivityX, 0.0f);
		}
		else
		{
			rotationY += Input.GetAxis("Mouse Y")*sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0.0f);
		}
	}

	void Start()
	{
		// Freezing rotation stops physics from turning the body against the mouse.
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}

	public enum RotationAxes
	{
		MouseXAndY = 0,
		MouseX = 1,
		MouseY = 2
	}
}
