/*
 * Counts runs of Start in the PlayerPrefs key rate. One second later, once the count passes 6, it
 * spawns the question_rate prefab and resets the count to 0.
 */
using UnityEngine;
using System.Collections;

public class Question_Rate_Check : MonoBehaviour
{
    public GameObject question_rate;
	public int rate = 1;
    IEnumerator Start()
    {	
		rate = PlayerPrefs.GetInt("rate");
		
		rate++;
		
		PlayerPrefs.SetInt("rate", rate);
		
		yield return new WaitForSeconds(1);
		
		// A missing key reads as 0, so the prompt appears on the 7th run and again on every 7th
		// run after each reset.
		if(rate > 6)
		{
			Instantiate(question_rate);
			
			rate = 0;		
			PlayerPrefs.SetInt("rate", rate);
		}
	}

}
