/*
 * After a crash, moves this object forward along world z at 8 units per second until its local z
 * reaches 10.
 */
using System;
using UnityEngine;

[Serializable]
public class ViewPoint : MonoBehaviour
{
	
	public virtual void Update()
	{
		// The stop test reads localPosition while the movement changes world position, so the two
		// agree only when the parent's transform is neutral.
		if (Player_Handle.crashed == true && !(transform.localPosition.z >= 10))
		{
			float z = transform.position.z + 8 * Time.deltaTime;
			Vector3 position = transform.position;
			position.z = z;
			transform.position = position;
		}
	}
	
}
