/*
 * During play, removes this object at spawn for 7 of the 9 values 1 to 9.
 */
using UnityEngine;

public class Destroy_Random : MonoBehaviour {
	
void Start () {

if(Controller.canPlay == true && Random.Range(1,10) < 8)
{
	Destroy(gameObject);

}
}
}
