/*
 * Restarts the attached audio clip on each Button call and, unless Controller.showingQuestion is
 * set, enlarges Player_Wheel.wheel_size and Player_Selection.height and saves both to PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class Selection_Button_Wheel_Size : MonoBehaviour
{
    public void Start()
    {
    }

    public void Button()
    {
        audio.Stop();
        audio.Play();

        if (!Controller.showingQuestion)
        {
            // Below 1.31 the steps are 0.04 and 0.01; after that they drop to 0.005 and 0.00002,
            // so 1.30 becomes 1.34, then 1.345.
            if (Player_Wheel.wheel_size < 1.31f)
            {
                Player_Wheel.wheel_size += 0.04f;
                Player_Selection.height += 0.01f;
            }
            else
            {
                Player_Wheel.wheel_size += 0.005f;
                Player_Selection.height += 0.00002f;
            }

            PlayerPrefs.SetFloat("wheel_size", Player_Wheel.wheel_size);
            PlayerPrefs.SetFloat("height", Player_Selection.height);
        }
    }

		        public void Main(){
		}
}
