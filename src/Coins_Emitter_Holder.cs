/*
 * Keeps a spawner a fixed distance ahead of the player and snaps it to one of three lane x
 * positions. Each time its own z has moved more than time units past the last spawn point, it
 * spawns a random prefab from vehicles 10 units further ahead. While Player_Handle.crashed or
 * Player_Handle.flight is set, nothing spawns, but the spawn marker still moves forward. Start
 * finds the player by name, so the scene must contain an object named Player.
 */
using System;

[Serializable()]
public class Coins_Emitter_Holder : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;

    // Config
    public float distance = 60f;
    public float time = 60f;

    public UnityEngine.GameObject[] vehicles;
    public int vehiclesQTY = 1;
    public float count_start;
    public float count_actual;
    int speed = 24;

    public int position = 1;

    // Use this for initialization
    public virtual void Start()
    {
        player = UnityEngine.GameObject.Find("Player");
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // The z is rebuilt from the player every frame, so the holder never drifts: with distance
        // 60 and the player at z 100, it sits at z 160.
        float newPosition = player.transform.position.z + distance;
        UnityEngine.Vector3 v = transform.position;
        v.z = newPosition;
        transform.position = v;

        if (position == 1)
        {
            float laneX = 0.55f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }

        if (position == 2)
        {
            float laneX = 2.4f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }

        if (position == 3)
        {
            float laneX = 4.11f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }

        count_actual = transform.position.z;

        // count_start starts at 0, so with time 60 the first spawn comes once z passes 60.
        // count_start then jumps to the current z, so any overshoot is dropped rather than carried
        // over.
        if (count_actual > count_start + time)
        {
            count_start = count_actual;
            Emitt();
        }
    }

    public virtual void Emitt()
    {
        position = UnityEngine.Random.Range(1, 4);

        if (Player_Handle.crashed == false && Player_Handle.flight == false)
        {
            // The integer Random.Range excludes its max, so the index runs from 0 to vehiclesQTY -
            // 1, and vehiclesQTY must not exceed the array length.
            UnityEngine.GameObject coin = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(vehicles[UnityEngine.Random.Range(0, vehiclesQTY)]);

            float newPosition;
            newPosition = transform.position.x;
            UnityEngine.Vector3 v2 = coin.transform.position;
            v2.x = newPosition;
            coin.transform.position = v2;

            newPosition = transform.position.z + 10;
            UnityEngine.Vector3 v3 = coin.transform.position;
            v3.z = newPosition;
            coin.transform.position = v3;
        }
    }
}
