/*
 * At start, clones the skate prefab at this object's position, lifts it 0.04 units, and parents it
 * here so it moves with this object.
 */
using UnityEngine;
 
[System.Serializable]
public class Skate_Emitter : MonoBehaviour
{
// STARTUP
	public GameObject skate;
	
// START
	public void Start ()
	{
		GameObject skate_Clone = Instantiate(skate) as GameObject;
		skate_Clone.transform.position = transform.position;
		
		// UP
		float up_pos = transform.position.y + 0.04f;
		
		Vector3 position = skate_Clone.transform.position;
		position.y = up_pos;
		skate_Clone.transform.position = position;
		
		// PARENT
		skate_Clone.transform.parent = transform;
	}
}
