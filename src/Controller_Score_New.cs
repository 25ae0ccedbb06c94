/*
 * Shows the live score in this object's GUIText until a crash.
 */
using UnityEngine;

public class Controller_Score_New : MonoBehaviour {

void Start () {

}

void Update () {

if(Controller.canPlay == true && Player_Handle.crashed == false)
{
guiText.text = Controller.score.ToString();
}
}
}
