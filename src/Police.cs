/*
 * Runs a chasing car that tracks the player's lane and keeps a fixed gap behind them, then drops
 * back and removes itself. Start looks up the player and, after 16 seconds, sets stop. Each frame
 * Update eases x toward the player and pins z to the player's z minus distance. It then grows
 * distance, first up to 3 while Controller.police is set and later past 5, at which point it
 * clears that flag and destroys itself.
 */
using System;
[Serializable]
public class Police : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;
    public float distance;
    public bool stop;
    
    public Police()
    {
        distance = 1f;
    }
    
    /// <summary>
    /// Update dereferences player every frame, so an object named "Player" must exist when this
    /// runs.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        player = UnityEngine.GameObject.Find("Player");
        yield return new UnityEngine.WaitForSeconds(16);
        stop = true;
    }
    
    public virtual void Update()
    {
        // The 0.2 band on each side of the player's x is a dead zone, so the car holds still
        // instead of jittering across the target at 2 units per second.
        if (!(transform.position.x >= (player.transform.position.x - 0.2f)))
        {
            float movedRightX = (transform.position.x + (2 * UnityEngine.Time.deltaTime));
            UnityEngine.Vector3 rightPosition = transform.position;
            rightPosition.x = movedRightX;
            transform.position = rightPosition;
        }
        if (!(transform.position.x <= (player.transform.position.x + 0.2f)))
        {
            float movedLeftX = (transform.position.x - (2 * UnityEngine.Time.deltaTime));
            UnityEngine.Vector3 leftPosition = transform.position;
            leftPosition.x = movedLeftX;
            transform.position = leftPosition;
        }
        float followZ = (player.transform.position.z - distance);
        UnityEngine.Vector3 followPosition = transform.position;
        followPosition.z = followZ;
        transform.position = followPosition;
        // At 0.4 units per second the gap grows from its default 1 to the cap of 3 in about 5
        // seconds, and only while not yet stopped.
        if (Controller.police == true)
        {
            if ((!this.stop && !(this.distance >= 3)))
            {
                this.distance += 0.4f * UnityEngine.Time.deltaTime;
            }
        }
        // Once stopped the gap keeps growing with no cap, so going from 3 to past 5 takes about 5
        // more seconds before the object is destroyed.
        if (this.stop == true)
        {
            this.distance += 0.4f * UnityEngine.Time.deltaTime;
            if (!(this.distance <= 5))
            {
                Controller.police = false;
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
}
