/*
 * Shows this object's renderer only while the shared static Shield_Controller.shield flag is true,
 * checking every frame after Start clears it.
 */
using UnityEngine;

[System.Serializable]
public class PowerUp_Shield : MonoBehaviour {

	public void Start () {
		Shield_Controller.shield = false;
	}
	
	// Update is called once per frame
	public void Update () {
		if(Shield_Controller.shield == true)
			this.GetComponent<Renderer>().enabled = true;
		else
			this.GetComponent<Renderer>().enabled = false;
	}
}
