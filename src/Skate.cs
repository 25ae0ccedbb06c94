/*
 * Empty MonoBehaviour with no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class Skate : MonoBehaviour
{
}
