/*
 * Only holds the inspector-assigned GameObject go; Start and Update contain no code.
 */
using UnityEngine;

public class Ready : MonoBehaviour {

    public GameObject go;

    void Start()
    {
    }

    void Update ()
    {
	}

}
