/*
 * Declares an empty MonoBehaviour component with no fields or methods.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Guide : MonoBehaviour
{
}
