/*
 * On a Button message, opens a fixed URL through Application.OpenURL and changes no game state.
 */
using UnityEngine;

public class Question_Rate_Button_Yes : MonoBehaviour
{

    void Button()
    {
		Application.OpenURL("market://details?id=com.welrotra.pepiskate2");
    }
}
