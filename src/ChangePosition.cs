/*
 * Picks one of three lanes at random on start and pins the object's local x to that lane's value
 * every frame.
 */
using UnityEngine;

public class ChangePosition: MonoBehaviour {

public int position = 2;	
public float position_01;
public float position_02;
public float position_03;

void Start () {
	
// The int upper bound is exclusive, so this yields 1, 2 or 3.
position = Random.Range(1, 4);

}

void Update () {

if(position == 1)
{
transform.localPosition = new Vector3(position_01, transform.localPosition.y, transform.localPosition.z);
}
if(position == 2)
{
transform.localPosition = new Vector3(position_02, transform.localPosition.y, transform.localPosition.z);
}
if(position == 3)
{
transform.localPosition = new Vector3(position_03, transform.localPosition.y, transform.localPosition.z);
}
}
}
