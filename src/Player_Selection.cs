using UnityEngine;

[System.Serializable]
public class Player_Selection : MonoBehaviour{
	
	static public float height = -0.08087275f;

	public virtual void  Start (){
		
		if (Application.loadedLevel == 2) {			
			Transform Player_Selection_Holder = null;			
			Player_Selection_Holder = GameObject.Find("player_selection_holder").transform;			
			transform.parent = Player_Selection_Holder.transform;			
			Destroy(GameObject.Find("Player_Object_Selection"));			
			transform.transform.name = "Player_Object_Selection";
		}
	}
	
	// Main function
	public virtual void  Main (){}	
	
}
