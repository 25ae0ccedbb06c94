/*
 * Places a camera behind and above target each LateUpdate, easing its yaw and height toward the
 * target's values and then looking at the target.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	void Update ()
	{
	}

	void LateUpdate ()
	{
		if (!target)
		{
			return;
		}
		float targetAngle = target.eulerAngles.y;
		float targetHeight = target.position.y + height;
		float angleYAxis = transform.eulerAngles.y;
		float yAxis = transform.position.y;
		angleYAxis = Mathf.LerpAngle(angleYAxis, targetAngle, rotationDamping * Time.deltaTime);
		yAxis = Mathf.Lerp(yAxis, targetHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0f, angleYAxis, 0f);
		// Moving to the target and then stepping back by distance along the eased yaw gives the
		// horizontal offset. The separately eased height then overwrites y.
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 v = transform.position;
		v.y = yAxis;
		transform.position = v;
		transform.LookAt(target);
	}
}
