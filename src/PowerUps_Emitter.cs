/*
 * Moves itself forward along z at speed units per second and snaps to one of three lane x
 * positions. Each time it travels more than 140 units past the last spawn mark, it tries to spawn
 * a random prefab from powerups 10 units ahead. It spawns only while the player has not crashed
 * and Player_Handle.speed_actual exceeds 30. Start calls Emitt once right away, before any
 * movement.
 */
using System;
using UnityEngine;

[Serializable()]
public class PowerUps_Emitter : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;

    float distanceFromPlayer = 60f;
    float time;

    public UnityEngine.GameObject[] powerups;
    public int powerupsQTY = 1;
    public float count_start;
    public float count_actual;
    int speed = 24;

    public int position = 1;

    // Use this for initialization
    public virtual void Start()
    {
        player = UnityEngine.GameObject.Find("Player");

        this.time = UnityEngine.Random.Range(4, 6);
        this.Emitt();
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // At 24 units per second, 140 units takes about 5.8 seconds between spawn attempts.
        float newPosition = transform.position.z + speed * UnityEngine.Time.deltaTime;
        UnityEngine.Vector3 v = transform.position;
        v.z = newPosition;
        transform.position = v;


        if (position == 1)
        {
            float laneX = -0.26f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }


        if (position == 2)
        {
            float laneX = 1.47f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }

        if (position == 3)
        {
            float laneX = 3.18f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }


        count_actual = transform.position.z;

        // count_start starts at 0, so an emitter placed beyond z 140 attempts a second spawn on
        // its first Update.
        if (count_actual > count_start + 140)
        {
            count_start = count_actual;
            this.Emitt();
        }
    }

    public virtual void Emitt()
    {
        // The integer Random.Range excludes 4, so the lane is 1, 2 or 3. It takes effect on the
        // next Update's x snap.
        position = UnityEngine.Random.Range(1, 4);

        if (Player_Handle.crashed == false && Player_Handle.speed_actual > 30)
        {
            UnityEngine.GameObject powerUp = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(powerups[UnityEngine.Random.Range(0, powerupsQTY)]);

            // Only z is set, so the spawned prefab keeps its own x and y.
            float newPosition = transform.position.z + 10;
            UnityEngine.Vector3 v2 = powerUp.transform.position;
            v2.z = newPosition;
            powerUp.transform.position = v2;
        }
    }
}
