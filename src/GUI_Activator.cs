/*
 * A behaviour whose start and per-frame callbacks run no code.
 */
using UnityEngine;

public class ActivateGUI : MonoBehaviour {
	
	void Start () {

	}	
	
	void Update () {
	}
}
