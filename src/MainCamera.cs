/*
 * Each frame places the camera at one of two fixed positions, chosen by whether the screen counts
 * as landscape.
 */
using UnityEngine;

public class MainCamera: MonoBehaviour {
	
public float x_Portrait = 1f;
public float y_Portrait = 1f;
public float z_Portrait = 1f;

public float x_Landscape = 1f;
public float y_Landscape = 1f;
public float z_Landscape = 1f;

void Start () {

}
void Update () {

// An 800-pixel-wide screen counts as landscape whatever the reported orientation, matching the
// button layout in Button_Camera.
if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft ||  
Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeRight)
{
	// Sets all three axes from the landscape values, one axis per assignment.
	transform.position = new Vector3(x_Landscape, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, y_Landscape, transform.position.z);
	transform.position = new Vector3(transform.position.x, transform.position.y, z_Landscape);
}
else{
	transform.position = new Vector3(x_Portrait, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, y_Portrait, transform.position.z);
	transform.position = new Vector3(transform.position.x, transform.position.y, z_Portrait);
}
}
}
