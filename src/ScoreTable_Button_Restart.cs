/*
 * On a Button message, plays the attached click sound and spawns the loading prefab.
 */
using UnityEngine;

public class ScoreTable_Button_Restart : MonoBehaviour
{
    public GameObject loading;

    void Button()
    {
		audio.Play();
        Instantiate(loading);
    }
}
