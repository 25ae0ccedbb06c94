/*
 * Moves this object forward at 24 units per second and destroys it once it falls SurpassDistance
 * behind the player.
 */
using System;

[Serializable()]
public class Vehicles_Emitter_Speed : UnityEngine.MonoBehaviour
{
    int speed = 24;
    public UnityEngine.Transform player;
    public float SurpassDistance = 3f;

    // Use this for initialization
    public virtual void Start()
    {
        // The inspector value is overwritten here. If no object named Player exists, Find returns
        // null and this line throws.
        player = UnityEngine.GameObject.Find("Player").transform;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        float newPosition = transform.position.z + speed * UnityEngine.Time.deltaTime;
        UnityEngine.Vector3 v = transform.position;
        v.z = newPosition;
        transform.position = v;

        // With the player at z 100 and SurpassDistance 3, the object is destroyed once its z is 97
        // or less.
        if (!(transform.position.z > player.transform.position.z - SurpassDistance))
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
