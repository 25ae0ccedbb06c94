using System;
using UnityEngine;

[Serializable]
public class Shadow : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		int num = 0;
		Vector3 eulerAngles = transform.eulerAngles;
		float x = (float)num;
		Vector3 eulerAngles2 = transform.eulerAngles;
		eulerAngles2.x = x;
		transform.eulerAngles = eulerAngles2;
		int num2 = 0;
		Vector3 eulerAngles3 = transform.eulerAngles;
		float z = (float)num2;
		Vector3 eulerAngles4 = transform.eulerAngles;
		eulerAngles4.z = z;
		transform.eulerAngles = eulerAngles4;
	}
	
}
