/*
 * Keeps a spawn point a fixed distance ahead of the player and drops a vehicle and a power-up
 * there at regular intervals of forward travel. Each frame Update moves the holder to the player's
 * z plus distance and to the x of the lane picked in position. It then measures how far it has
 * moved since the last spawn and calls Emitt when that exceeds time. Emitt picks the lane for the
 * next spawns and, unless the player has crashed or is in flight, instantiates the two clones
 * relative to the holder.
 */
using System;
[Serializable]
public class Vehicles_Emitter_Holder : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;
    public float distance;
    public float time;
    public UnityEngine.GameObject[] vehicles;
    public int vehiclesQTY;
    public UnityEngine.GameObject[] powerup;
    public int powerupQTY;
    /// <summary>
    /// count_start marks the z of the last spawn; starting at 0, the first spawn waits until the
    /// holder's z passes 0 + time.
    /// </summary>
    public float count_start;
    public float count_actual;
    private int speed;
    public int position;
    
    public Vehicles_Emitter_Holder()
    {
        distance = 60f;
        time = 60f;
        vehiclesQTY = 1;
        powerupQTY = 1;
        speed = 24;
        position = 1;
    }
    
    public virtual void Start()
    {
        player = UnityEngine.GameObject.Find("Player");
    }
    
    public virtual void Update()
    {
        // With the default distance of 60, a player at z = 100 puts the holder at z = 160.
        float trackZ = (player.transform.position.z + distance);
        UnityEngine.Vector3 trackPosition = transform.position;
        trackPosition.z = trackZ;
        transform.position = trackPosition;
        // Lanes 1, 2 and 3 map to x = 0.55, 2.4 and 4.11; any other value leaves x unchanged.
        if ((this.position == 1))
        {
            float laneX = 0.55f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }
        if ((this.position == 2))
        {
            float laneX = 2.4f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }
        if ((this.position == 3))
        {
            float laneX = 4.11f;
            UnityEngine.Vector3 lanePosition = transform.position;
            lanePosition.x = laneX;
            transform.position = lanePosition;
        }
        // Spawning is measured in distance, not seconds: with time = 60, spawning fires the first
        // frame z exceeds count_start + 60, and count_start jumps to the current z, so intervals
        // can run slightly over 60 when a frame covers more ground.
        count_actual = transform.position.z;
        if (!(count_actual <= (count_start + time)))
        {
            count_start = count_actual;
            Emitt();
        }
    }
    
    public virtual void Emitt()
    {
        // The new lane takes effect in the next Update, so the clones below still use the x
        // already set this frame.
        position = UnityEngine.Random.Range(1, 4);
        // The random test is always true, so only the crashed and flight flags decide whether
        // anything spawns.
        if ((!Player_Handle.crashed && ((UnityEngine.Random.Range(1, 10) <= 10) && !Player_Handle.flight)))
        {
            UnityEngine.GameObject vehicle_Clone = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(vehicles[UnityEngine.Random.Range(0, vehiclesQTY)]);
            float vehicleX = transform.position.x;
            UnityEngine.Vector3 vehiclePosition = vehicle_Clone.transform.position;
            vehiclePosition.x = vehicleX;
            vehicle_Clone.transform.position = vehiclePosition;
            // The vehicle goes 10 units past the holder and the power-up 30, so they sit apart in
            // the same lane.
            float vehicleZ = (transform.position.z + 10);
            UnityEngine.Vector3 vehicleDepthPosition = vehicle_Clone.transform.position;
            vehicleDepthPosition.z = vehicleZ;
            vehicle_Clone.transform.position = vehicleDepthPosition;
            UnityEngine.GameObject power_Up_Clone = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(powerup[UnityEngine.Random.Range(0, powerupQTY)]);
            float powerUpX = transform.position.x;
            UnityEngine.Vector3 powerUpPosition = power_Up_Clone.transform.position;
            powerUpPosition.x = powerUpX;
            power_Up_Clone.transform.position = powerUpPosition;
            float powerUpZ = (transform.position.z + 30);
            UnityEngine.Vector3 powerUpDepthPosition = power_Up_Clone.transform.position;
            powerUpDepthPosition.z = powerUpZ;
            power_Up_Clone.transform.position = powerUpDepthPosition;
        }
    }
}
