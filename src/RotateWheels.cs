using System;
using UnityEngine;

[Serializable]
public class RotateWheels : MonoBehaviour
{	
	void Update ()
	{
		if (Controller.canPlay)
		{
			int y = UnityEngine.Random.Range(299, 314);
			Vector3 v = transform.eulerAngles;
			v.x = y;
			transform.eulerAngles = v;
		}
	}
}
