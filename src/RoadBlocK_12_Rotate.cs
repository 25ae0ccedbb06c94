using UnityEngine;
 
[System.Serializable]
public class RoadBlocK_12_Rotate : MonoBehaviour
{	
	public string angle;
	public int rotationSpeed = 160;
	
// Update
	public void Update () 
	{			
		int move_H = Random.Range(1,200);
		
		Vector3 rotate = transform.eulerAngles;
		rotate.x = move_H;
		transform.eulerAngles = rotate;
	}
}
