/*
 * Adds a wheel prefab, chosen by the saved 1-based wheel index and stretched along x by the saved
 * wheel_size, as a child of this transform, then saves both values. wheel, wheel_size and
 * wheel_update are static, so every Player_Wheel shares them. Each instance that sees a positive
 * wheel_update in its Update decrements it and adds a wheel. Adding a wheel does not remove
 * earlier ones. Wheels_obj children destroy themselves when Selection_Button_Wheel.destroy_wheels
 * is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Wheel : MonoBehaviour
{
	public GameObject[] wheel_obj;
	public bool R = true;
	public bool front;
	public float wheel_size_min = 1;
	public float wheel_size_max = 1;
	public static int wheel_update;
	public static int wheel = 1;
	public static float wheel_size = 1;
	
	public virtual void Start()
	{
		wheel = PlayerPrefs.GetInt("wheel");
		// GetFloat returns 0 for a missing key, so 0 is treated as a size of 1.
		wheel_size = PlayerPrefs.GetFloat("wheel_size");
		if (wheel == 0)
		{
			wheel = 1;
		}
		if (wheel_size == 0)
		{
			wheel_size = 1;
		}
		WheelUpdate();
	}
	
	public virtual void WheelUpdate()
	{
		// Both branches run identical steps, so R does not change the result.
		if (R == true)
		{
			// The 1-based index means wheel 1 uses element 0.
			GameObject wheelObject = (GameObject)UnityEngine.Object.Instantiate(wheel_obj[wheel - 1]);
			Vector3 localScale = wheelObject.transform.localScale;
			localScale.x = wheel_size;
			wheelObject.transform.localScale = localScale;
			wheelObject.transform.position = transform.position;
			wheelObject.transform.rotation = transform.rotation;
			wheelObject.transform.parent = transform;
		}
		else
		{
			GameObject wheelObject = (GameObject)UnityEngine.Object.Instantiate(wheel_obj[wheel - 1]);
			Vector3 localScale = wheelObject.transform.localScale;
			localScale.x = wheel_size;
			wheelObject.transform.localScale = localScale;
			wheelObject.transform.position = transform.position;
			wheelObject.transform.rotation = transform.rotation;
			wheelObject.transform.parent = transform;
		}
		PlayerPrefs.SetInt("wheel", wheel);
		PlayerPrefs.SetFloat("wheel_size", wheel_size);
	}
	
	public virtual void Update()
	{
		if (wheel_update > 0)
		{
			wheel_update--;
			WheelUpdate();
		}
		// For example, a wheel_size of 1 gives this holder a scale of 1.2, 1.3 and 1.3.
		Vector3 localScale = transform.localScale;
		localScale.x = 1.2f;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = wheel_size * 1.3f;
		transform.localScale = localScale2;
		Vector3 localScale3 = transform.localScale;
		localScale3.z = wheel_size * 1.3f;
		transform.localScale = localScale3;
		// Sizes above 1.328 are reset to 1.04, and Player_Selection.height is set at the same
		// time. Both are saved, the height under the key Player_Moto_Selection.
		if (wheel_size > 1.328f)
		{
			wheel_size = 1.04f;
			Player_Selection.height = -0.08087275f;
			PlayerPrefs.SetFloat("wheel_size", wheel_size);
			PlayerPrefs.SetFloat("Player_Moto_Selection", Player_Selection.height);
		}
	}
	
}
