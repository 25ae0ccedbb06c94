/*
 * An empty behaviour with no fields or callbacks.
 */
using UnityEngine;

public class Controller_HighSpeed_Holder : MonoBehaviour {
}
