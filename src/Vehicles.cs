/*
 * Drives a traffic car forward and makes it drift between lanes at random until it is hit and
 * spins off. Start picks a speed and a crash side, waits, may make one lane change, then hands off
 * to the endless Turn coroutine. Turn and Start only raise and lower the turn_left and turn_right
 * flags for a second at a time, and Update applies them to x and yaw while the car moves forward.
 * Crash, Stop and Stop_Turning are outside entry points that set crashed, speed or clear the
 * flags.
 */
using System;
[Serializable]
public class Vehicles : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Forward speed in units per second, replaced in Start and Turn with an integer from 4 to 7.
    /// </summary>
    private int speed;
    public bool turnLeft;
    public bool turnRight;
    public float start_position;
    public UnityEngine.GameObject player;
    public float middle_lane_position;
    private float left_limit;
    private float right_limit;
    public bool police;
    public UnityEngine.GameObject police_car;
    public UnityEngine.GameObject collision_detector;
    public bool explode_left;
    public bool explode_right;
    public bool turn_left;
    public bool turn_right;
    /// <summary>
    /// Hard x bounds for drifting: left turns halt at -0.25 and right turns at 3.25 even if a flag
    /// is still set.
    /// </summary>
    private float side_limit_right;
    private float side_limit_left;
    public bool crashed;
    
    public Vehicles()
    {
        speed = 24;
        left_limit = 0.32f;
        right_limit = 2.91f;
        side_limit_right = 3.25f;
        side_limit_left = -0.25f;
    }
    
    /// <summary>
    /// Each random choice uses Random.Range(1, 10), which gives 1 to 9, so "&lt; 6" is true for 5
    /// of 9 values.
    /// </summary>
    public virtual System.Collections.IEnumerator Start()
    {
        speed = UnityEngine.Random.Range(4, 8);
        player = UnityEngine.GameObject.Find("Player");
        // The crash side is fixed at spawn, so a hit car always spins toward the side picked here.
        if ((UnityEngine.Random.Range(1, 10) < 6))
        {
            explode_left = true;
        }
        else
        {
            explode_right = true;
        }
        yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0.2f, 2f));
        if ((UnityEngine.Random.Range(1, 10) < 6))
        {
            if ((UnityEngine.Random.Range(1, 10) < 6))
            {
                turn_left = true;
                yield return new UnityEngine.WaitForSeconds(1);
                turn_left = false;
            }
            else
            {
                turn_right = true;
                yield return new UnityEngine.WaitForSeconds(1);
                turn_right = false;
            }
        }
        // Turn loops forever and stops only when the object is destroyed.
        StartCoroutine_Auto(Turn());
    }
    
    public virtual void Update()
    {
        // Forward motion applies every frame, including after a crash, so a crashed car keeps
        // moving in z while sliding sideways.
        float forwardZ = (transform.position.z + (speed * UnityEngine.Time.deltaTime));
        UnityEngine.Vector3 forwardPosition = transform.position;
        forwardPosition.z = forwardZ;
        transform.position = forwardPosition;
        if (Controller.canPlay == true)
        {
            // Cars falling more than 6 units behind the player are removed, but only while
            // Controller.canPlay is true.
            if (!(transform.position.z >= (this.player.transform.position.z - 6)))
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
        // Left is checked first, so if both flags were set the car turns left; the limit check
        // ends the move at the road edge. A crashed car no longer turns.
        if (!this.crashed && this.turn_left == true && !(transform.position.x <= this.side_limit_left))
        {
            float leftX = (transform.position.x - (1.8f * UnityEngine.Time.deltaTime));
            UnityEngine.Vector3 leftPosition = transform.position;
            leftPosition.x = leftX;
            transform.position = leftPosition;
            int leftAngle = -5;
            UnityEngine.Vector3 leftAngles = transform.eulerAngles;
            leftAngles.y = leftAngle;
            transform.eulerAngles = leftAngles;
        }
        else if (!this.crashed && this.turn_right == true && !(transform.position.x >= this.side_limit_right))
        {
            float rightX = (transform.position.x + (1.8f * UnityEngine.Time.deltaTime));
            UnityEngine.Vector3 rightPosition = transform.position;
            rightPosition.x = rightX;
            transform.position = rightPosition;
            int rightAngle = 5;
            UnityEngine.Vector3 rightAngles = transform.eulerAngles;
            rightAngles.y = rightAngle;
            transform.eulerAngles = rightAngles;
        }
        else if (!this.crashed)
        {
            // When neither turn applies, yaw snaps back to 0, so the 5-degree tilt shows only
            // while the car is actually drifting.
            int straightAngle = 0;
            UnityEngine.Vector3 straightAngles = transform.eulerAngles;
            straightAngles.y = straightAngle;
            transform.eulerAngles = straightAngles;
        }
        // Once crashed, the turn logic above leaves the car alone, so the slide and the spin add
        // up frame after frame.
        if (this.crashed == true)
        {
            if (this.explode_left == true)
            {
                float crashLeftX = (transform.position.x - (8 * UnityEngine.Time.deltaTime));
                UnityEngine.Vector3 crashLeftPosition = transform.position;
                crashLeftPosition.x = crashLeftX;
                transform.position = crashLeftPosition;
                float crashLeftRotationY = (transform.eulerAngles.y - (60 * UnityEngine.Time.deltaTime));
                UnityEngine.Vector3 crashLeftRotation = transform.eulerAngles;
                crashLeftRotation.y = crashLeftRotationY;
                this.transform.eulerAngles = crashLeftRotation;
            }
            if (this.explode_right == true)
            {
                float crashRightX = (transform.position.x + (8 * UnityEngine.Time.deltaTime));
                UnityEngine.Vector3 crashRightPosition = transform.position;
                crashRightPosition.x = crashRightX;
                transform.position = crashRightPosition;
                float crashRightRotationY = (transform.eulerAngles.y + (60 * UnityEngine.Time.deltaTime));
                UnityEngine.Vector3 crashRightRotation = transform.eulerAngles;
                crashRightRotation.y = crashRightRotationY;
                this.transform.eulerAngles = crashRightRotation;
            }
        }
    }
    
    /// <summary>
    /// Each pass waits, then with 5/9 chance makes a one-second turn (left 5/9 of those, right
    /// otherwise), and after such a turn rerolls speed with 5/9 chance.
    /// </summary>
    public virtual System.Collections.IEnumerator Turn()
    {
        while ((true))
        {
            yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(1, 2));
            if ((UnityEngine.Random.Range(1, 10) < 6))
            {
                if ((UnityEngine.Random.Range(1, 10) < 6))
                {
                    turn_left = true;
                    yield return new UnityEngine.WaitForSeconds(1);
                    turn_left = false;
                }
                else
                {
                    turn_right = true;
                    yield return new UnityEngine.WaitForSeconds(1);
                    turn_right = false;
                }
                if ((UnityEngine.Random.Range(1, 10) < 6))
                {
                    speed = UnityEngine.Random.Range(4, 8);
                }
            }
        }
    }
    
    /// <summary>
    /// Once crashed is set, nothing shown clears it, so the sideways slide continues every frame
    /// until the object is destroyed.
    /// </summary>
    public virtual void Crash()
    {
        crashed = true;
        audio.Play();
    }
    
    /// <summary>
    /// Sets forward speed to 4, the low end of the random range; Turn may later replace it.
    /// </summary>
    public virtual void Stop()
    {
        speed = 4;
    }
    
    /// <summary>
    /// Clears only the current flags; a running Turn or Start coroutine can set them again on its
    /// next step.
    /// </summary>
    public virtual void Stop_Turning()
    {
        turn_left = false;
        turn_right = false;
    }
}
