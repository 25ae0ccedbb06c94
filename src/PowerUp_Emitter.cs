/*
 * On start, picks one entry of @object and, with a chance of 9 in 19, instantiates it at this
 * emitter's position as a child.
 */
using System;

[Serializable()]
public class PowerUp_Emitter : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] @object;
    public int objectQTY = 1;
    public int object_number = 1;
    public int object_random = 1;

    // Use this for initialization
    public virtual void Start()
    {
        // The integer range gives 1 to 9. Index 4 comes only from 9 (1 in 9), and indices 0 to 3
        // each come from two values (2 in 9). This means @object needs at least five entries.
        object_random = UnityEngine.Random.Range(1, 10);

        if (object_random == 1) object_number = 0;
        if (object_random == 2) object_number = 0;
        if (object_random == 3) object_number = 1;
        if (object_random == 4) object_number = 1;
        if (object_random == 5) object_number = 2;
        if (object_random == 6) object_number = 2;
        if (object_random == 7) object_number = 3;
        if (object_random == 8) object_number = 3;
        if (object_random == 9) object_number = 4;

        if (UnityEngine.Random.Range(1, 20) < 10)
        {
            UnityEngine.GameObject clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(@object[object_number]);
            clone.transform.position = transform.position;

            // Parenting makes the spawned object move with the emitter.
            clone.transform.parent = transform;
        }
    }
}
