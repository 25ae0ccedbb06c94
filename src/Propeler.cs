using UnityEngine;

[System.Serializable]
public class Propeler : MonoBehaviour
{
	// UPDATE
	public void Update ()
	{
		int move_H = Random.Range(1,200);
		
		Vector3 rotate = transform.eulerAngles;
		rotate.z = move_H;
		transform.eulerAngles = rotate;
	}
}
