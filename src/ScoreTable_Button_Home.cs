/*
 * Returns home by blocking play and spawning the Loading prefab. It is reached either by a left
 * mouse-up over the attached GUITexture or through OnMouseDown.
 */
using UnityEngine;

public class ScoreTable_Button_Home : MonoBehaviour
{
    public GameObject Loading;

    void Update()
    {
        if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
		{	
			Controller.canPlay=false;
			Instantiate(Loading);
		}
    }

    void OnMouseDown()
    {
		Controller.canPlay=false;
		Instantiate(Loading);
    }
}
