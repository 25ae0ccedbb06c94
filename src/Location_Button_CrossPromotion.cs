/*
 * Button plays the AudioSource attached to this GameObject and does nothing else.
 */
using UnityEngine;

[System.Serializable]
public class Location_Button_CrossPromotion : MonoBehaviour 
{
	public virtual void Button()
	{
		audio.Play();
	}
	
	public virtual void Main()
	{
	}
}
