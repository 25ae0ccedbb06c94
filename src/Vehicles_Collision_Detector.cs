/*
 * Declares an empty MonoBehaviour with no fields or callbacks of its own.
 */
using System;

[Serializable()]
public class Vehicles_Collision_Detector : UnityEngine.MonoBehaviour
{
}
