/*
 * Spawns one vehicle at this object's position shortly after it starts. After a 0.1 second wait it
 * instantiates a random prefab and copies only this object's x and z onto the clone, so height
 * comes from the prefab.
 */
using System;
[Serializable]
public class Vehicles_Emitter : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] vehicles;
    public int vehiclesQTY;
    
    public Vehicles_Emitter()
    {
        vehiclesQTY = 1;
    }
    
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(0.1f);
        // Random.Range with ints excludes the maximum, so the index runs from 0 to vehiclesQTY -
        // 1; vehiclesQTY must not exceed the array length.
        UnityEngine.GameObject vehicle_Clone = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.vehicles[UnityEngine.Random.Range(0, vehiclesQTY)]);
        float spawnX = transform.position.x;
        UnityEngine.Vector3 spawnPosition = vehicle_Clone.transform.position;
        spawnPosition.x = spawnX;
        vehicle_Clone.transform.position = spawnPosition;
        float spawnZ = transform.position.z;
        UnityEngine.Vector3 depthPosition = vehicle_Clone.transform.position;
        depthPosition.z = spawnZ;
        vehicle_Clone.transform.position = depthPosition;
    }
}
