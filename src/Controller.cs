/*
 * Holds game-wide state in static fields that other scripts read and write, loads and saves
 * settings through PlayerPrefs, and plays the music. On start it loads the saved values, starts or
 * stops the music by the saved flag, survives scene loads, turns off screen sleep and after six
 * seconds loads the main menu. While the player drives fast the music pitch rises slowly;
 * otherwise it resets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Controller : MonoBehaviour
{
public static bool canPlay;
public static bool paused;
public static bool magnet;
public static bool complete;
public static bool timesUp;
public static bool showingQuestion;

public static int music;

public static float time = 60;
public GameObject loading;

public static float times_Time;
public static float magnet_Time;

public static int screenOrientation = 1;//1 = portrait 2 = horizontal
public static int lives = 3;
public static int times = 1;

public static int showedCrossPromotion;

public static float score;
public static int screen = 1;
public static float distance;
public static float objective;
public static float highspeed;
public static float policescape;
public static float overtakes;

public static float total;
public static float totalAmount;

public static bool arrow = true;
public static bool scoreTable;
public static bool levelComplete;
public static bool finished;

public static bool police;
public static bool giro;
public static bool siren;

public static float levelPositionZ;
public static float speed;

public static int ad = 1;//Number os interstitial (1-5) 1 selects the first, 2 the second...

public static bool gpgsLogged = true;

public static bool isPaused;

public static float roadDivision= 0.372953f;
public static float turningDivision = 0.372953f;

public static float turboMoney;
public static int record;
public static string controls = "Buttons";

public static float totalMoney;
public static float vehicleInterval = 1;

public static int canLoadInts = 1;
public static string color = "Green";

IEnumerator Start()
{
	//Get the Player Prefs int
	GetInt();
 
	//Play the music when the scene fainds at the first time
	if(music==0){MusicOn();}
	else{MusicOff();}
	
	//Conserve the information while the scene loads (Singleton)
	DontDestroyOnLoad(transform.gameObject);
	// A value of -1 is the never-sleep setting, so the device stays awake during play.
	Screen.sleepTimeout = -1;
	yield return new WaitForSeconds(6);
	Application.LoadLevel("MainMenu");

}

/// <summary>
/// Missing keys read as 0 or an empty string, so a first run gets zero lives, music on (0) and
/// empty controls, replacing the field defaults of 3 and Buttons.
/// </summary>
public virtual void GetInt ()
{

	//Get the values. Save the int and money
	totalAmount = PlayerPrefs.GetInt("TotalAmount");
	lives = PlayerPrefs.GetInt("lives");
	record = PlayerPrefs.GetInt("Record");
	controls = PlayerPrefs.GetString("Controls");
	music = PlayerPrefs.GetInt("Music");

}

/// <summary>
/// Writes the same keys GetInt reads; totalAmount is truncated to int, so 12.9 is saved as 12.
/// </summary>
public virtual void SetInt ()
{

	//Control the values. Save the int and money
	PlayerPrefs.SetInt("TotalAmount", (int)totalAmount);
	PlayerPrefs.SetInt("lives", lives);
	PlayerPrefs.SetInt("Record", record);
	PlayerPrefs.SetString("Controls", controls);
	PlayerPrefs.SetInt("Music", music);


}

/// <summary>
/// Clears every saved key, reads them again and applies the music, as on a first run.
/// </summary>
public virtual void ResetInt ()
{

	//Clear the saved values and read them again
	PlayerPrefs.DeleteAll();
	GetInt();
	if(music==0){MusicOn();}
	else{MusicOff();}

}

public virtual void MusicOn ()
{

//Play the music
	GetComponent<AudioSource>().Play();
}

public virtual void MusicOff ()
{

//Stop the music
	GetComponent<AudioSource>().Stop();
}

void Update ()
{

//Incremeant the pitch for every second the player is moving

if(Player_Handle.speed_actual > 10 && canPlay == true)
{
// Adds 0.0014 per second of driving, e.g. one minute above speed 10 raises the pitch from 1 to
// about 1.084.
GetComponent<AudioSource>().pitch = GetComponent<AudioSource>().pitch + 0.0014f*Time.deltaTime;
}
else
{
GetComponent<AudioSource>().pitch = 1;
}
}
}
