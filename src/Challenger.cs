/*
 * Drives an opponent vehicle forward along z at its own speed and eases its x toward one of four
 * lane positions chosen by incoming Position_ messages. Bullets entering its trigger spawn a hit
 * effect and cut health by an amount set by the bullet tag. When health reaches zero or below,
 * Update calls Dead a single time. Dead spawns a big effect and a score message, removes the
 * weapon emitter child, plays its audio and slows the vehicle to 6. While overlapping the player,
 * it shoves the player sideways, and it destroys itself once it is more than 4 units behind the
 * player.
 */
using System;
using UnityEngine;

[Serializable]
public class Challenger : MonoBehaviour
{
	public GameObject player;
	public WheelCollider wheel_front;
	public WheelCollider wheel_rear;
	private float speed = 29f;
	private float left_limit = 0.32f;
	private float right_limit = 2.91f;
	private float distance = 4f;
	private int position = 3;
	private float position_01 = -0.897f;
	private float position_02 = 0.628f;
	private float position_03 = 2.214f;
	private float position_04 = 3.651f;
	private float turning_speed = 8f;
	public float margin = 0.1f;
	private int SurpassDistance = 1;
	public float smoothTime = 0.3f;
	private float xVelocity = 10f;
	public int health = 20;
	public bool dead;
	public GameObject shoot_effect;
	public GameObject shoot_effect_big;
	public GameObject score_message_big;
	public bool boss;

	void Start ()
	{
		dead = false;
		// Range with int arguments excludes the upper bound, so distance becomes 2 or 3.
		distance = UnityEngine.Random.Range(2, 4);
		player = GameObject.Find("Player");
		// Lane 4 is the starting target, replacing the field's initial 3.
		position = 4;
	}
	
	void Update ()
	{
		float z = transform.position.z + speed * Time.deltaTime;
		Vector3 v = transform.position;
		v.z = z;
		transform.position = v;
		if (transform.position.z >= player.transform.position.z - 4f)
		{
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		// Lane steering stops after death, so a dead challenger keeps its last x while still
		// moving along z.
		if (!dead)
		{
			if (position == 1)
			{
				// SmoothDamp carries xVelocity from frame to frame, so a lane change eases into
				// the new x over roughly smoothTime seconds instead of snapping.
				float x = Mathf.SmoothDamp(transform.position.x, position_01, ref xVelocity, smoothTime);
				transform.position = new Vector3(x, transform.position.y, transform.position.z);
			}
			if (position == 2)
			{
				float x = Mathf.SmoothDamp(transform.position.x, position_02, ref xVelocity, smoothTime);
				transform.position = new Vector3(x, transform.position.y, transform.position.z);
			}
			if (position == 3)
			{
				float x = Mathf.SmoothDamp(transform.position.x, position_03, ref xVelocity, smoothTime);
				transform.position = new Vector3(x, transform.position.y, transform.position.z);
			}
			if (position == 4)
			{
				float x = Mathf.SmoothDamp(transform.position.x, position_04, ref xVelocity, smoothTime);
				transform.position = new Vector3(x, transform.position.y, transform.position.z);
			}
		}
		// The dead flag makes sure Dead runs once, even though health stays at or below zero on
		// later frames.
		if (health <= 0 && !dead)
		{
			Dead();
		}
	}
	
	void Position_01 ()
	{
		position = 1;
	}
	
	void Position_02 ()
	{
		position = 2;
	}
	
	void Position_03 ()
	{
		position = 3;
	}
	
	void Position_04 ()
	{
		position = 4;
	}
	
	void OnTriggerStay (Collider other)
	{
		if (other.tag == "Player")
		{
			// The player is pushed away from the challenger's centre at 6 units per second:
			// further left if already on its left, otherwise to the right.
			if (other.transform.position.x < transform.position.x)
			{
				float x = other.transform.position.x - 6 * Time.deltaTime;
				Vector3 v = other.transform.position;
				v.x = x;
				other.transform.position = v;
			}
			else
			{
				float x2 = other.transform.position.x + 6 * Time.deltaTime;
				Vector3 v2 = other.transform.position;
				v2.x = x2;
				other.transform.position = v2;
			}
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Bullet_01" || other.tag == "Bullet_02" || other.tag == "Bullet_03")
		{
			UnityEngine.Object.Destroy(other.gameObject);
			GameObject effect = (GameObject)UnityEngine.Object.Instantiate(shoot_effect);
			effect.transform.position = transform.position;
			effect.transform.parent = transform;
			// Damage applies only while health is above zero. Bullet_03 removes 30, which kills
			// from the starting 20 in one hit. Bullet_01 would need 20 hits.
			if (health > 0)
			{
				if (other.tag == "Bullet_01")
				{
					health--;
				}
				if (other.tag == "Bullet_02")
				{
					health -= 2;
				}
				if (other.tag == "Bullet_03")
				{
					health -= 30;
				}
			}
		}
	}
	
	public void Dead ()
	{
		dead = true;
		GameObject effect = (GameObject)UnityEngine.Object.Instantiate(shoot_effect_big);
		effect.transform.position = transform.position;
		effect.transform.parent = transform;
		// The score message is placed at the challenger's x and z, 0.3 above it, and parented so
		// it travels with the wreck.
		GameObject score = (GameObject)UnityEngine.Object.Instantiate(score_message_big);
		float x = transform.position.x;
		Vector3 v = score.transform.position;
		v.x = x;
		score.transform.position = v;
		float position_y = transform.position.y + 0.3f;
		Vector3 v2 = score.transform.position;
		v2.y = position_y;
		score.transform.position = v2;
		float position_z = transform.position.z;
		Vector3 v3 = score.transform.position;
		v3.z = position_z;
		score.transform.position = v3;
		score.transform.parent = transform;
		UnityEngine.Object.Destroy(transform.Find("Challenger_Weapon_Emitter").gameObject);
		audio.Play();
		// The wreck keeps driving forward, but at 6 units per second instead of 29.
		speed = 6f;
	}
}
