/*
 * Plays the star award on the results screen, one star at a time. After 0.2 seconds, each of up to
 * three stars, depending on the static stars count, waits 0.4 seconds, plays one of three clips at
 * random and spawns its two prefabs. Last, the record prefabs and sound appear if Controller.total
 * is at least Controller.record when checked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable_Stars : MonoBehaviour {


	
	public GameObject star_01;
	public GameObject star_01_star;
	
	public GameObject star_02;
	public GameObject star_02_star;
	
	public GameObject star_03;
	public GameObject star_03_star;
	
	public GameObject record;
	public GameObject record_star;
	
	public AudioClip audio_score_01;
	public AudioClip audio_score_02;
	public AudioClip audio_score_03;
	public AudioClip audio_record;
	
	/// <summary>
	/// Static and set elsewhere; 0 shows no stars, and any value of 3 or more shows all three.
	/// </summary>
	static public int stars;
	
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds(0.2f);

		int sound; 
		
		if (stars > 0) {
			yield return new WaitForSeconds(0.4f);
			// The integer Random.Range leaves out its upper bound, so sound is 1, 2 or 3 and
			// exactly one clip plays.
			sound = Random.Range(1,4);
			
			if(sound == 1) 
				audio.PlayOneShot (audio_score_01);
			if(sound == 2)
				audio.PlayOneShot (audio_score_02);
			if(sound == 3)
				audio.PlayOneShot (audio_score_03);
			
			Instantiate(star_01_star);
			Instantiate(star_01);
		}
		if (stars > 1) {
			yield return new WaitForSeconds(0.4f);
			sound = Random.Range(1,4);
			
			if(sound == 1) 
				audio.PlayOneShot (audio_score_01);
			if(sound == 2)
				audio.PlayOneShot (audio_score_02);
			if(sound == 3)
				audio.PlayOneShot (audio_score_03);
			
			Instantiate(star_02_star);
			Instantiate(star_02);
		}
		if (stars > 2) {
			yield return new WaitForSeconds(0.4f);
			sound = Random.Range(1,4);
			
			if(sound == 1) 
				audio.PlayOneShot (audio_score_01);
			if(sound == 2)
				audio.PlayOneShot (audio_score_02);
			if(sound == 3)
				audio.PlayOneShot (audio_score_03);
			
			Instantiate(star_03_star);
			Instantiate(star_03);
		}


		// True when the total equals or beats the record; a tie with an older record also shows
		// the record effect.
		if (!(Controller.total < Controller.record)) { 
			yield return new WaitForSeconds(0.4f);
			audio.PlayOneShot (audio_record);
			Instantiate(record_star);
			Instantiate(record);
		}
	}
	public virtual void  Main (){
	}
}
