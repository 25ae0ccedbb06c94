/*
 * Pins the object's local y to height every frame, starting at height_min; if height drops below
 * -0.045 it is set to 0.05.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger_Object : MonoBehaviour
{
    public GameObject player;
    public float height;
    public float height_min;
    public float height_max;
    void Start () {
        this.gameObject.name = "Challenger_Object";
        height = height_min;
    }

    void Update () {
        this.transform.localPosition = new Vector3(this.transform.localPosition.x, height, this.transform.localPosition.z);

        if (!(height >= -0.045f))
            height = 0.05f;
    }
}
