/*
 * Declares no members, so it adds no behaviour of its own beyond being present on a GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class Wheel_Target : MonoBehaviour
{
}
