/*
 * Keeps the chosen car and the unlock state of cars 2 to 22 in static fields, so other scripts can
 * read and change them. Start loads these values from PlayerPrefs, replaces an unset selection
 * with 1 and spawns the chosen prefab. Instantiate_Player replaces the spawned car and saves every
 * value back, so code that changes the statics should call it afterwards. Each frame, Update turns
 * the holder, and a one-finger drag turns it further while a sound plays.
 */
using UnityEngine;


[System.Serializable]
public class Player_Selection_Holder : MonoBehaviour {


	
	/// <summary>
	/// Used directly as the index into player_object, so that array needs an element at every value
	/// this can hold, including index 22 if car 22 is chosen.
	/// </summary>
	static public int player = 1;
	static public int player_01 = 1;
	
	/// <summary>
	/// Each player_NN flag is stored under a PlayerPrefs key of the same name, and its price sits
	/// beside it; player_01 has no key and is never loaded or saved.
	/// </summary>
	static public int player_02; static public float player_02_price = 12000;
	static public int player_03; static public float player_03_price = 14000;
	static public int player_04; static public float player_04_price = 18000;
	static public int player_05; static public float player_05_price = 20000;
	static public int player_06; static public float player_06_price = 24000;
	static public int player_07; static public float player_07_price = 26000;
	static public int player_08; static public float player_08_price = 27000;
	static public int player_09; static public float player_09_price = 30000;
	static public int player_10; static public float player_10_price = 32000;
	static public int player_11; static public float player_11_price = 40000;
	static public int player_12; static public float player_12_price = 42000;
	static public int player_13; static public float player_13_price = 44000;
	static public int player_14; static public float player_14_price = 45000;
	static public int player_15; static public float player_15_price = 50000;
	static public int player_16; static public float player_16_price = 52000;
	static public int player_17; static public float player_17_price = 54000;
	static public int player_18; static public float player_18_price = 60000;
	static public int player_19; static public float player_19_price = 62000;
	static public int player_20; static public float player_20_price = 66000;
	static public int player_21; static public float player_21_price = 70000;
	static public int player_22; static public float player_22_price = 80000;
	static public float player_01_price = 10000;
	
	
	public GameObject[] player_object;
	public float counter;
	float h;
	float v;
	float horizontalSpeed = 2;
	float verticalSpeed = 2;
	
	public virtual void  Start (){
		// GetInt returns 0 for a key that has never been saved, so on first launch player is 0 and
		// every flag is 0.
		player = PlayerPrefs.GetInt("player");
		player_02 = PlayerPrefs.GetInt("player_02");
		player_03 = PlayerPrefs.GetInt("player_03");
		player_04 = PlayerPrefs.GetInt("player_04");
		player_05 = PlayerPrefs.GetInt("player_05");
		player_06 = PlayerPrefs.GetInt("player_06");
		player_07 = PlayerPrefs.GetInt("player_07");
		player_08 = PlayerPrefs.GetInt("player_08");
		player_09 = PlayerPrefs.GetInt("player_09");
		player_10 = PlayerPrefs.GetInt("player_10");
		player_11 = PlayerPrefs.GetInt("player_11");
		player_12 = PlayerPrefs.GetInt("player_12");
		player_13 = PlayerPrefs.GetInt("player_13");
		player_14 = PlayerPrefs.GetInt("player_14");
		player_15 = PlayerPrefs.GetInt("player_15");
		player_16 = PlayerPrefs.GetInt("player_16");
		player_17 = PlayerPrefs.GetInt("player_17");
		player_18 = PlayerPrefs.GetInt("player_18");
		player_19 = PlayerPrefs.GetInt("player_19");
		player_20 = PlayerPrefs.GetInt("player_20");
		player_21 = PlayerPrefs.GetInt("player_21");
		player_22 = PlayerPrefs.GetInt("player_22");
		
		// Makes the first car the default, so element 0 of player_object is not spawned from a
		// fresh save.
		if (player == 0) {
			player = 1;
		}
		
		Instantiate_Player();
	}
	
	public virtual void  Instantiate_Player (){
		// Finds the earlier clone by the name given below, so calling this again swaps the car
		// rather than adding a second one.
		Destroy(GameObject.Find("Player_Object"));
		
		GameObject player_object_clone = (GameObject)Instantiate(player_object[player]);
		player_object_clone.transform.parent = transform;
		player_object_clone.transform.name = "Player_Object";
		
		// All 22 values are written on every spawn, so changing a static and then calling this
		// method is enough to persist it.
		PlayerPrefs.SetInt("player", player);
		PlayerPrefs.SetInt("player_02", player_02);
		PlayerPrefs.SetInt("player_03", player_03);
		PlayerPrefs.SetInt("player_04", player_04);
		PlayerPrefs.SetInt("player_05", player_05);
		PlayerPrefs.SetInt("player_06", player_06);
		PlayerPrefs.SetInt("player_07", player_07);
		PlayerPrefs.SetInt("player_08", player_08);
		PlayerPrefs.SetInt("player_09", player_09);
		PlayerPrefs.SetInt("player_10", player_10);
		PlayerPrefs.SetInt("player_11", player_11);
		PlayerPrefs.SetInt("player_12", player_12);
		PlayerPrefs.SetInt("player_13", player_13);
		PlayerPrefs.SetInt("player_14", player_14);
		PlayerPrefs.SetInt("player_15", player_15);
		PlayerPrefs.SetInt("player_16", player_16);
		PlayerPrefs.SetInt("player_17", player_17);
		PlayerPrefs.SetInt("player_18", player_18);
		PlayerPrefs.SetInt("player_19", player_19);
		PlayerPrefs.SetInt("player_20", player_20);
		PlayerPrefs.SetInt("player_21", player_21);
		PlayerPrefs.SetInt("player_22", player_22);
	}
	public virtual void  Update (){
		// Turns the holder at 40 degrees per second about world Y, whatever the frame rate.
		transform.Rotate(0,40 * Time.deltaTime,0, Space.World);
		
		if (Input.touchCount == 1)
		{
			Touch touch = Input.GetTouch(0);
			
			if (touch.phase == TouchPhase.Moved)
			{
				// counter rises by 10 per second of movement and must pass 1 before rotation
				// starts; at 60 fps each frame adds about 0.167, so the seventh moving frame is
				// the first to turn the car.
				counter = counter + 10 * Time.deltaTime;
				if(!(counter <= 1)){
					
					// The finger's horizontal pixel change is doubled: a 15 pixel drag becomes 30
					// degrees, applied with a negative sign below.
					h = horizontalSpeed*touch.deltaPosition.x;
					
					transform.Rotate(0,-h,0, Space.World);
					
					if (!(audio.isPlaying))
						audio.Play();
				}
			}
			else
			{
				// Any phase other than Moved, such as Stationary or Ended, resets the delay and
				// stops the drag sound.
				counter = 0;
				if(audio.isPlaying)
					audio.Stop();
			}
		}
	}
	public virtual void  Main (){
	}
}
