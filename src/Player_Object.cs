/*
 * Holds a static height counter and value, per-instance height bounds and a player reference;
 * Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Player_Object : MonoBehaviour{
	static public int height_number = 1;
	static public float height;
	public float height_min, height_max;
	public GameObject player;

	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){

	}
	
	// Main function
	public virtual void  Main (){}	
	
}
