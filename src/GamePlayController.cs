// C# file
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Starts a round: requests an interstitial ad, copies the inspector time into Controller, and
/// resets the shared static round state. Game time then runs at double speed. After two waits it
/// clears the police and level-change flags and starts an endless loop that picks a random level.
/// </summary>
[Serializable]
public class GamePlayController : MonoBehaviour {
	public GameObject controller;
	public GameObject player;
	public float time = 60;
	public bool loaded;
	public GameObject speedup;
	
	[NonSerialized]
	public static int level_number;

	public virtual IEnumerator Start ()
	{
		AdmobAd.Instance().LoadInterstitialAd(true);
		Controller.time = time;
		controller = GameObject.Find("Controller");
		player = GameObject.Find("Player");
		
		Controller.finished = false;
		Controller.isPaused = false;
		Controller.canPlay = false;
		Controller.magnet = false;
		Controller.timesUp = false;
		Controller.score = 0;
		Controller.distance = 0;
		Controller.highspeed = 0;
		Controller.total = 0;
		Controller.times = 1;
		Player_Handle.crashed = false;
		ScoreTable_Stars.stars = 0;
		
		// Scaled waits now pass twice as fast: the 6 s wait below takes 3 real seconds and the 4 s
		// wait takes 2.
		Time.timeScale = 2.0f;
		
		level_number = 1;
		
		yield return new WaitForSeconds(6);
		
		loaded = true;
		
		Controller.police = false;
		
		Level_Creator.changeLevel = false;
		Level_Creator.level_count = 1;
		
		yield return new WaitForSeconds(4);		
		
		StartCoroutine(Level_Change());
	}

	public virtual IEnumerator Level_Change ()
	{
		for(;;){
			yield return new WaitForSeconds(20.0f);
			
			// The integer upper bound is exclusive, so level_number is 1 to 5.
			level_number = UnityEngine.Random.Range(1, 6);
		}
	}

	public virtual void Main ()
	{
	}
}
