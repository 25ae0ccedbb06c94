/*
 * Each frame, casts a ray straight down against someCollider alone, up to 1000 units, and tilts
 * this object so its up axis matches the surface normal at the hit.
 */
using System;
using UnityEngine;

[Serializable]
public class SlopeDetection : MonoBehaviour
{
	public Collider someCollider;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		RaycastHit info = default(RaycastHit);
		Ray ray = new Ray(transform.position, -Vector3.up);
		if (someCollider.Raycast(ray, out info, 1000f))
		{
			// The minimal turn from the current up to the normal is applied on the left, in world
			// space, on top of the existing rotation.
			transform.rotation = Quaternion.FromToRotation(transform.up, info.normal) * transform.rotation;
		}
	}
	
}
