/*
 * On a Button message, plays the attached AudioSource and spawns one share prefab for each press.
 */
using UnityEngine;

public class Question_Share_Button_Share : MonoBehaviour
{
    public GameObject share;
	
    void Button()
    {
		audio.Play();
        Instantiate(share);
    }
}
