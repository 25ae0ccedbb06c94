/*
 * A behaviour whose Start and Update callbacks are both empty.
 */
using UnityEngine;

public class Controller_Times : MonoBehaviour {
	
void Start () {

}

void Update () {

}
}
