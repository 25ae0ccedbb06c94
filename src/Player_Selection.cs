/*
 * When scene index 2 loads, moves this object under the selection holder, destroys any existing
 * Player_Object_Selection, then takes that name itself.
 */
using UnityEngine;

[System.Serializable]
public class Player_Selection : MonoBehaviour{
	
	static public float height = -0.08087275f;

	public virtual void  Start (){
		
		if (Application.loadedLevel == 2) {			
			Transform holder = GameObject.Find("player_selection_holder").transform;			
			transform.parent = holder;			
			Destroy(GameObject.Find("Player_Object_Selection"));			
			transform.name = "Player_Object_Selection";
		}
	}
	
	// Main function
	public virtual void  Main (){}	
	
}
