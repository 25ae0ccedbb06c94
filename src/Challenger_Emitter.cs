/*
 * Spawns a randomly chosen challenger prefab ahead of the player, again and again on a random
 * timer. Start finds the object named Player and starts Emitt, which waits, instantiates and
 * places a copy, waits again, then calls Start to begin the next round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Challenger_Emitter : MonoBehaviour
{

    public GameObject[] challenger;
    public int challengerQTY = 1;
    public GameObject player;

    private float distance = 60;
    [NonSerialized]
    public static bool emitt;

    [NonSerialized]
    public static float speed = 1;
    [NonSerialized]
    public static float speed_top = 1;

    [NonSerialized]
    public static bool canRun = false;

    void Start () {
        player = GameObject.Find("Player");
        StartCoroutine(Emitt());
    }

    IEnumerator Emitt () {
        speed_top = Player_Handle.speed_top * 1.2f;
        // The int overload of Random.Range excludes its maximum, so this waits 10 to 13 whole
        // seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(10, 14));
        GameObject challengerObject = (GameObject) Instantiate(challenger [ UnityEngine.Random.Range(0, challengerQTY)]);
        challengerObject.transform.name = "Challenger";
        challengerObject.transform.position =  new Vector3(this.transform.position.x, challengerObject.transform.position.y, challengerObject.transform.position.z);
        // Puts the copy distance (60) units ahead of the player along z.
        challengerObject.transform.position =  new Vector3(challengerObject.transform.position.x, challengerObject.transform.position.y, player.transform.position.z + distance);
        yield return new WaitForSeconds(UnityEngine.Random.Range(1, 4));
        Start();
    }
}
