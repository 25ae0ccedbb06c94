/*
 * Each frame sets the x rotation to a random whole angle from 1 to 199 degrees, keeping y and z.
 */
using UnityEngine;
 
[System.Serializable]
public class RoadBlocK_12_Rotate : MonoBehaviour
{	
	public string angle;
	public int rotationSpeed = 160;
	
// Update
	public void Update () 
	{			
		int randomAngle = Random.Range(1,200);
		
		Vector3 rotate = transform.eulerAngles;
		rotate.x = randomAngle;
		transform.eulerAngles = rotate;
	}
}
