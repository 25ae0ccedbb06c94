/*
 * Awards points when the player enters this trigger. It spawns score_message_small 0.4 above the
 * trigger as a child, plays this object's audio source, and adds 100 times Controller.times to
 * Controller.score.
 */
using System;

[Serializable()]
public class Surpass_Collision_Detector : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject score_message_small;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // All three checks must pass, so no points are given before play starts or after a crash.
        if (Controller.canPlay == true && other.tag == "Player" && Player_Handle.crashed == false)
        {
            UnityEngine.GameObject message = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(score_message_small);

            float newPosition;

            newPosition = transform.position.x;
            UnityEngine.Vector3 v2 = message.transform.position;
            v2.x = newPosition;
            message.transform.position = v2;

            newPosition = transform.position.y + 0.4f;
            UnityEngine.Vector3 v3 = message.transform.position;
            v3.y = newPosition;
            message.transform.position = v3;

            newPosition = transform.position.z;
            UnityEngine.Vector3 v4 = message.transform.position;
            v4.z = newPosition;
            message.transform.position = v4;

            message.transform.parent = transform;

            audio.Play();
            // With Controller.times at 3, one pass adds 300.
            Controller.score = Controller.score + (100 * Controller.times);
        }
    }
}
