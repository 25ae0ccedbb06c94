/*
 * Sets the shared showingQuestion flag on start. It clears the flag and destroys its parent object
 * on Button or Escape.
 */
using UnityEngine;

public class Config_Button_Exit : MonoBehaviour
{	
	
	void Start()
	{
		Controller.showingQuestion=true;
	}
	
	void Button()
	{
		audio.Play();
		Controller.showingQuestion=false;
		Destroy(transform.parent.gameObject);
	}
	
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{		
		    Controller.showingQuestion=false;
			Destroy(transform.parent.gameObject);
		}
	}
}
