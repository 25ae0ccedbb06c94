/*
 * Runs a forward-moving player: each frame it advances along z, steers on x from device tilt (and
 * mouse when acceleration is off), clamps x and y, and turns arrow keys or swipes into lane
 * changes, jumps and crouches. Start spawns the selected character model as a child and resets the
 * static state that other scripts read. The score, power-up and crash handlers change Controller's
 * static counters, play sounds and spawn effects parented to the player, and do nothing unless
 * Controller.canPlay is true and crashed is false. Crash clears canPlay and later starts
 * ScoreTable; Restart turns play back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player_Handle : MonoBehaviour{
	public bool jumping = false;
	/// <summary>
	/// Static, so it is shared by every instance and outlives scene loads; Flight clears it and
	/// sets it again at the end, and Jump and Crouch require it true.
	/// </summary>
	static public bool landed = true;
	/// <summary>
	/// Set to 10 by Start, Health and Restart, and to 0 by Crash.
	/// </summary>
	static public int health = 10;	
	static public bool flight, crouching;
	public GameObject player_Object, player_shadow;
	
	
	/// <summary>
	/// These initial values are overwritten in Start, where speed_top becomes 26; speed_actual then
	/// grows by 0.1 per second of play, e.g. from 10 to 16 after a minute.
	/// </summary>
	static public float speed_actual = 10, speed_start = 10, speed_top = 36;	
	/// <summary>
	/// Lane index from 1 to 3, stepped by Turn_Left and Turn_Right; this script never moves the
	/// player to the matching position_0x x value itself.
	/// </summary>
	static public int position = 1;	
	static public float position_01 = 0.93f,  position_02 = 2.13f, position_03 = 3.38f; 
	public GameObject scoretable_next, scoretable_ending, scoretable_restart;	
	public GameObject score_small, score_medium, score_big, score_message_small;	
	public GameObject smoke;
	public AudioClip audio_player_run, audio_flight, audio_move, audio_jump_01, audio_jump_02, audio_land, audio_jumpball, audio_finish;	
	public AudioClip audio_score,  audio_surpass, audio_powerup, audio_monsterkill, audio_crash_01, audio_crash_02;	
	public GameObject effect_crash, effect_powerup, effect_flight, effect_monsterkill;
	static public bool cameraFollow;
	static public bool turbo, crashed;
	public float zRot, zRot2;
	private float side_limit_right = 3.4f, side_limit_left = -0.4f;
	public GameObject[] player;
	public GameObject shoot_effect_big;
	/// <summary>
	/// Integer copy of speed_actual taken each frame, truncated, e.g. 10.97 shows as 10.
	/// </summary>
	public int speed_show = 26;

	/// <summary>
	/// Screen positions where the first touch began and ended, and their normalized difference,
	/// used to classify swipes.
	/// </summary>
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;
	public float smoothTime = 1.3F;
	private float yVelocity = 20F;
	/// <summary>
	/// When true only tilt steers; when false the arrow keys and mouse X are read as well, while
	/// tilt still applies.
	/// </summary>
	public bool acceleration = true;
	
	public virtual void  Start (){
		// Player_Selection_Holder.player indexes the player prefab array, so it must lie within
		// its bounds.
		GameObject player_Clone = (GameObject)Instantiate (player[Player_Selection_Holder.player]);		
		// Keeps the prefab's y and z but takes this object's x.
		float posX_Player = transform.position.x;		
		Vector3 posX_Vector3 = player_Clone.transform.position;		
		posX_Vector3.x = posX_Player;		
		player_Clone.transform.position = posX_Vector3;
		// As a child, the model follows this object's movement and rotation.
		player_Clone.transform.parent = transform;
		player_Clone.transform.name = "Player_Object";
		player_Object = player_Clone;
		// The scene needs an object with exactly this name, because Update, Jump, JumpBall and
		// Restart use it.
		player_shadow = GameObject.Find("player_shadow");

		// Lane x values are replaced here and the run starts in the middle lane.
		position_01 = 0.68f;
		position_02 = 2.34f;
		position_03 = 4.04f;
		position = 2;

		// Gravity is global for all rigidbodies; Flight sets it to zero and restores this same
		// value.
		Physics.gravity= new Vector3 (0, -60, 0);
		
		audio.Play();
		// Static fields survive scene reloads, so every run starts by resetting them.
		health = 10;
		speed_actual = 10;
		speed_start = 10; 
		speed_top = 26; 
		turbo = false; 
		flight = false;
		landed = true; 
		crouching = false; 
		crashed = false;
		 

	}
	
	public virtual void  Update (){
		
		speed_show = (int)speed_actual;
		
		if (crashed == true) player_shadow.renderer.enabled = false;
		
		// Movimiento
		if (!crashed) {
			// Forward step is speed times frame time, e.g. speed 10 at 60 fps moves about 0.17
			// units per frame.
			float forwardMove_Float = transform.position.z + speed_actual * Time.deltaTime;			
			Vector3 forwardMove = transform.position;			
			forwardMove.z = forwardMove_Float;		
			transform.position = forwardMove;
		}
		
		if (crashed == true) speed_actual =0;		

		// Animación
		if (jumping == false && crouching == false && flight == false && landed==true && crashed == false)
			player_Object.animation.Play("Player_01_Run");		
		
		// Speed growth, steering, input and flight height all stop while Controller.canPlay is
		// false.
		if (Controller.canPlay == true) { 

			speed_actual += 0.1f * Time.deltaTime;
			
			// Controles
			if (!acceleration && Controller.canPlay == true) {
				if (Input.GetKeyDown("left")) Turn_Left();			
				if (Input.GetKeyDown("right")) Turn_Right();			
				if (Input.GetKeyDown("up")) StartCoroutine(Jump());			
				if (Input.GetKeyDown("down")) StartCoroutine(Crouch());
			}
			
			// Tilt moves x by 20 units per second per unit of acceleration, e.g. a tilt of 0.5 at
			// 60 fps moves about 0.17 units per frame.
			float sideMove_Float = transform.position.x + Input.acceleration.x * Time.deltaTime * 20;			
			Vector3 sideMove = transform.position;			
			sideMove.x = sideMove_Float;			
			transform.position = sideMove;
			
			if (!acceleration) {				
				float sideMove_Float2 = transform.position.x + Input.GetAxis("Mouse X") * Time.deltaTime * 40;
				Vector3 sideMove2 = transform.position;
				sideMove2.x = sideMove_Float2;
				transform.position = sideMove2;
				// The model eases toward a yaw of minus 120 times mouse X, closing about 5 times
				// frame time of the gap each frame.
				float zRot3 = -Input.GetAxis("Mouse X") * 120;
				zRot2 = Mathf.Lerp(zRot2, zRot3, Time.deltaTime * 5);
				player_Object.transform.rotation =  Quaternion.Euler(new Vector3(0, -zRot2 , 0));			
			}
			
			// Tilt yaw targets minus 80 times acceleration x, e.g. a tilt of 0.5 aims zRot at -40,
			// and the root turns by -zRot.
			float zRot1 = -Input.acceleration.x * 80;	
			zRot = Mathf.Lerp(zRot, zRot1, Time.deltaTime * 5);	
			transform.rotation = Quaternion.Euler(new Vector3(0,- zRot, 0));
			
			// límites
			if (transform.position.x >4.45f) {				
				float pos_bigX = 4.45f;				
				Vector3 pos_bigVector = transform.position;				
				pos_bigVector.x = pos_bigX;				
				transform.position = pos_bigVector;
			}
			
			if (transform.position.x <-0.08f) {				
				float pos_smallX = -0.08f;				
				Vector3 pos_smallVector = transform.position;				
				pos_smallVector.x = pos_smallX;				
				transform.position = pos_smallVector;
			}
			
			// Teclas
			if (Input.touches.Length > 0)
			{
				// Only the first touch is read; Began stores the start point and Ended measures
				// the swipe.
				Touch Finger = Input.GetTouch(0);   
				
				if (Finger.phase == TouchPhase.Began) firstPressPos = new Vector2(Finger.position.x, Finger.position.y);
					
				if (Finger.phase == TouchPhase.Ended)
				{
					secondPressPos = new Vector2(Finger.position.x, Finger.position.y);
					// The Vector3 is implicitly converted to Vector2, dropping z.
					currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);				
					currentSwipe.Normalize();
					
					// Funciones Jump(), Crouch(), Turn_Left(), Turn_Right()
					if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)StartCoroutine(Jump());
					if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) StartCoroutine(Crouch());				
					if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) Turn_Left();				
					if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) Turn_Right();
				}
				
			}
			// Teclas End
	
	

			
			if (flight == true) {			
				// During flight the player moves 10 units per second further forward, on top of
				// the speed_actual step.
				float forwardMove_Float = transform.position.z + 10 * Time.deltaTime;				
				Vector3 forwardMove = transform.position;				
				forwardMove.z = forwardMove_Float;				
				transform.position = forwardMove;
				
				// Climbs 2 units per second below 12 and sinks above 12.2, so height settles in
				// that band.
				if (transform.position.y <12){
					float heightMove_Float2 = transform.position.y + 2 * Time.deltaTime;					
					Vector3 heightMove2 = transform.position;					
					heightMove2.y = heightMove_Float2;					
					transform.position = heightMove2;
				}
				
				if (transform.position.y >12.2f) {
					float heightMove_Float3 = transform.position.y - 2 * Time.deltaTime;					
					Vector3 heightMove3 = transform.position;					
					heightMove3.y = heightMove_Float3;					
					transform.position = heightMove3;
				}
			}
			
			
			// After flight ends, gravity stays zero for 1.6 seconds, so this lowers the player by
			// 4 units per second until y reaches 4.
			if (flight == false && landed == false)
				if (transform.position.y >4) {
					float heightMove_Float = transform.position.y - 4 * Time.deltaTime;
					Vector3 heightMove = transform.position;
					heightMove.y = heightMove_Float;
					transform.position = heightMove;				
				}
			
			
			
			// Upper y limit applies in every state, not just flight.
			if (transform.position.y >12.2f) {
				float pos_bigY = 12.2f;				
				Vector3 pos_bigVector = transform.position;				
				pos_bigVector.y = pos_bigY;				
				transform.position = pos_bigVector;
			}
		}
	}
	
	/// <summary>
	/// Must be started as a coroutine; the sequence is 20 seconds of flight, 1.6 seconds of descent
	/// with gravity still zero, gravity restored, then 0.4 seconds until landed, about 22 seconds
	/// in all.
	/// </summary>
	public virtual IEnumerator  Flight (){
		if (!flight) {
			flight = true;			
			landed = false;			
			player_Object.animation.Play("Player_01_Flight");			
			PowerUp();			
			cameraFollow = true;
			
			((AudioSource) GetComponent(typeof(AudioSource))).clip = audio_flight;			
			audio.Play();			
			PowerUp();
			// With zero gravity the rigidbody no longer falls, leaving height to Update's flight
			// branch.
			Physics.gravity= new Vector3 (0, 0, 0);			
			yield  return new WaitForSeconds (20);			
			flight = false;			
			yield  return new WaitForSeconds (1.6f);
			((AudioSource) GetComponent(typeof(AudioSource))).clip = audio_player_run;

			audio.Play();			
			PowerUp();			
		
			Physics.gravity= new Vector3 (0, -60, 0);			
			yield  return new WaitForSeconds (0.4f);			
			PowerUp();			
			landed=true;			
			cameraFollow = false;

		}
	}
	
	public virtual void  Effect_Flight (){
		GameObject Effect_Flight_Object =  (GameObject)Instantiate(effect_flight);		
		Effect_Flight_Object.transform.position = transform.position;		
		float posZ_Ball = transform.position.z;		
		Vector3 posZ_Vector3 = Effect_Flight_Object.transform.position;		
		posZ_Vector3.z = posZ_Ball ;		
		Effect_Flight_Object.transform.position = posZ_Vector3;		
		// Parenting keeps the effect moving with the player.
		Effect_Flight_Object.transform.parent = transform;
	}
	
	/// <summary>
	/// From lane 1 the lane stays 1, but the sound still plays.
	/// </summary>
	public virtual void  Turn_Left (){
		if (crashed == false) {
			if (flight == false) player_Object.animation.Stop();			
			audio.PlayOneShot(audio_move);
			if (position == 3) position = 2; else if (position == 2) position = 1;
		}
	}
	
	public virtual void  Turn_Right (){
		if (crashed == false) {
			if (flight == false) player_Object.animation.Stop();			
			audio.PlayOneShot(audio_move);
			if (position == 1) position = 2; else if (position == 2) position = 3;
		}
	}
	
	public virtual IEnumerator  Jump (){
		// Random.Range with ints excludes the upper bound, so jump is 1 to 5.
		if (jumping == false && crashed == false && landed==true && flight == false) {
			jumping = true;			
			int jump = Random.Range(1,6);
			if (jump == 1) player_Object.animation.Play("Player_01_Jump_01");
			if (jump == 2) player_Object.animation.Play("Player_01_Jump_02");
			if (jump == 3) player_Object.animation.Play("Player_01_Jump_03");
			if (jump == 4) player_Object.animation.Play("Player_01_Jump_04");
			if (jump == 5) player_Object.animation.Play("Player_01_Jump_05");
			player_shadow.animation.Play();
			
			// Range(1,10) gives 1 to 9, so audio_jump_01 plays for 1 to 4, a 4 in 9 chance.
			if (Random.Range(1,10) < 5 ) audio.PlayOneShot(audio_jump_01); else audio.PlayOneShot(audio_jump_02);					
			// Only vertical velocity is replaced; with gravity -60, a speed of 14 peaks after
			// about 0.23 seconds and lands after about 0.47, close to the 0.4 second wait that
			// clears jumping.
			int jumpForce = 14;		
			Vector3 ballMove = rigidbody.velocity;		
			ballMove.y = jumpForce;		
			rigidbody.velocity = ballMove;			
			if (crashed == false) {				
				yield  return new WaitForSeconds (0.4f);				
				audio.PlayOneShot(audio_land);				
				jumping = false;
			}
		}
	}
	
	public virtual IEnumerator  Crouch (){
		// Same entry rules as Jump; crouching lasts 0.7 seconds once the inner check passes.
		if (jumping == false && crashed == false && landed == true && flight == false) {
			crouching = true;
			player_Object.animation.Stop();
			player_Object.animation.Play("Player_01_Crouch");			
			audio.PlayOneShot(audio_move);			
			if (Controller.canPlay == true && crashed == false && jumping == false) {				
				yield  return new WaitForSeconds (0.7f);				
				crouching = false;
			}
		}
	}
	/// <summary>
	/// Sets no jumping flag and does not need landed; an upward speed of 26 under gravity -60 rises
	/// about 5.6 units in about 0.43 seconds.
	/// </summary>
	public virtual void  JumpBall (){
		if (crashed == false && flight == false) {			
			PowerUp();			
			player_Object.animation.Stop();			
			player_Object.animation.Play("Player_01_Jump");			
			player_shadow.animation.Play();			
			audio.PlayOneShot(audio_jumpball);			
			int jumpForce = 26;			
			Vector3 ballMove = rigidbody.velocity;			
			ballMove.y = jumpForce;			
			rigidbody.velocity = ballMove;

		}
	}	
	/// <summary>
	/// Setting finished stops ScoreTable from spawning the restart table after a crash.
	/// </summary>
	public virtual IEnumerator  Finish_Win (){
		Controller.canPlay = false;		
		Controller.finished = true;		
		audio.Stop ();		
		audio.PlayOneShot(audio_finish);		
		yield  return new WaitForSeconds (1);		
		Instantiate(scoretable_next);
	}
	
	public virtual void  Score_S (){
		if (Controller.canPlay == true && crashed == false) {
			audio.PlayOneShot(audio_score);			
			// Adds 10 points per multiplier step, e.g. times 3 adds 30.
			Controller.score += 10 * Controller.times;			
			GameObject Score_Object =  (GameObject)Instantiate(effect_powerup);			
			Score_Object.transform.position = transform.position;			
			float posZ_Score = transform.position.z + 0.6f;			
			Vector3 posZ_Vector3 = Score_Object.transform.position;			
			posZ_Vector3.z = posZ_Score ;			
			Score_Object.transform.position = posZ_Vector3;			
			Score_Object.transform.parent = transform;
		}
	}
	
	/// <summary>
	/// PowerUp also plays audio_powerup, so the sound is queued twice.
	/// </summary>
	public virtual void  Times (){
		if (Controller.canPlay == true && crashed == false) {
			audio.PlayOneShot(audio_powerup);
			PowerUp(); 	
			Controller.times ++;
		}
	}
	
	public virtual IEnumerator  Surpass (){
		if (Controller.canPlay == true && crashed == false) {
			audio.PlayOneShot(audio_surpass);

			

			// Placed at the player's x, one unit above its y and at its z, then parented so it
			// keeps that world position and follows the player.
			GameObject score_message_obj = (GameObject)Instantiate(score_message_small);			
			float posX_score_message_obj = transform.position.x;			
			Vector3 objectScore_Vector = score_message_obj.transform.position;			
			objectScore_Vector.x = posX_score_message_obj;			
			score_message_obj.transform.position = objectScore_Vector;
			
			float posY_score_message_obj = transform.position.y + 1;			
			Vector3 objectScore_Vector2 = score_message_obj.transform.position;			
			objectScore_Vector2.y = posY_score_message_obj;			
			score_message_obj.transform.position = objectScore_Vector2;
			
			float posZ_score_message_obj = transform.position.z;			
			Vector3 objectScore_Vector3 = score_message_obj.transform.position;			
			objectScore_Vector3.z = posZ_score_message_obj;			
			score_message_obj.transform.position = objectScore_Vector3;
			
			score_message_obj.transform.parent = transform;			
			yield  return new WaitForSeconds (0.5f);			
			// Counted after the 0.5 second wait, using the multiplier at that moment.
			Controller.overtakes += 10 * Controller.times;
		}
	}
	
	public virtual void  PowerUp (){
		if (Controller.canPlay == true && crashed == false) {

			audio.PlayOneShot(audio_powerup);			
			GameObject Score_Object =  (GameObject)Instantiate(effect_powerup);			
			Score_Object.transform.position = transform.position;			
			// The effect appears one unit ahead of the player in z.
			float posZ_Score = transform.position.z + 1;			
			Vector3 posZ_Vector3 = Score_Object.transform.position;			
			posZ_Vector3.z = posZ_Score ;			
			Score_Object.transform.position = posZ_Vector3;			
			Score_Object.transform.parent = transform;
		}
	}
	
	public virtual void  MonsterKill (){
		if (Controller.canPlay == true && crashed == false) {

			audio.PlayOneShot(audio_monsterkill);			
			GameObject Score_Object =  (GameObject)Instantiate(effect_monsterkill);			
			Score_Object.transform.position = transform.position;			
			Score_Object.transform.parent = transform;
		}
	}
	
	public virtual void  Health (){
		if (Controller.canPlay == true && crashed == false) {

			// Refills health to 10 rather than adding to it.
			health = 10;			
			audio.PlayOneShot(audio_powerup);			
			GameObject Score_Object =  (GameObject)Instantiate(effect_powerup);			
			Score_Object.transform.position = transform.position;			
			Score_Object.transform.parent = transform;
		}
	}
	
	public virtual void  Lives (){
		if (Controller.canPlay == true && crashed == false) {

			Controller.lives++;			
			audio.PlayOneShot(audio_powerup);			
			GameObject Score_Object =  (GameObject)Instantiate(effect_powerup);			
			Score_Object.transform.position = transform.position;			
			Score_Object.transform.parent = transform;
		}
	}
	
	public virtual IEnumerator  Crash (){
		// The guard makes only the first crash act; setting crashed and clearing canPlay block
		// every later handler.
		if (Controller.canPlay == true && crashed == false) {			
			crashed = true;
			player_Object.animation.Stop();
			player_Object.animation.Play("Player_01_Crash");			
			speed_actual = 0;
			 health = 0;
			audio.Stop();
			speed_actual = 0;
			Controller.canPlay = false;
			
			GameObject effect_crash_clone = (GameObject)Instantiate(effect_crash);
			
			float posX_crash = transform.position.x;			
			Vector3 crash_posVector = effect_crash_clone.transform.position;			
			crash_posVector.x = posX_crash;			
			effect_crash_clone.transform.position = crash_posVector;
			
			// The crash effect sits 0.6 units above and 0.2 units behind the player.
			float posY_crash = transform.position.y + 0.6f;			
			Vector3 crash_posVector2 = effect_crash_clone.transform.position;			
			crash_posVector2.y = posY_crash;			
			effect_crash_clone.transform.position = crash_posVector2;
			
			float posZ_crash = transform.position.z - 0.2f;			
			Vector3 crash_posVector3 = effect_crash_clone.transform.position;			
			crash_posVector3.z = posZ_crash;			
			effect_crash_clone.transform.position = crash_posVector3;
			
			audio.PlayOneShot(audio_crash_01);			
			yield  return new WaitForSeconds (0.1f);
			audio.PlayOneShot(audio_crash_02);			
			// ScoreTable waits one more second, so the restart table appears about 2 seconds after
			// the crash.
			yield  return new WaitForSeconds (0.9f);			
			StartCoroutine(ScoreTable());
		}
	}
	
	/// <summary>
	/// Has no guard, so every call takes a life; it restores speed, shadow, looping audio and play,
	/// but leaves position and animation as they are.
	/// </summary>
	public virtual void  Restart (){
		Controller.lives--;		
		health = 10;		
		speed_actual = speed_start;
		player_shadow.renderer.enabled = true;
		audio.Play();		
		Controller.canPlay = true;
		crashed = false;
	}
	
	public virtual IEnumerator  ScoreTable (){
		yield  return new WaitForSeconds (1);		
		// Nothing is spawned once Finish_Win has set finished.
		if (Controller.finished == false) Instantiate(scoretable_restart);
	}
	
	// Main function
	public virtual void  Main (){}	
	
}
