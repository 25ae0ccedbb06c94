/*
 * While the block is at most 26 units ahead of the player and less than 2 behind, it plays its
 * animation and then its audio 1.2 seconds later. The play flag stops this from repeating.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class RoadBlocK_04_B : MonoBehaviour
{	
	public Transform player;
	public bool play;	
	
	public void Start () 
	{
		player = GameObject.Find("Player").transform;
	}
	
	public void Update () 
	{		
		if(transform.position.z <= (player.transform.position.z + 26) && transform.position.z >  (player.transform.position.z - 2))
		{
			if(!play)
			{
				play = true;
				StartCoroutine(Play());
			}
		}		
	}	
	
// PLAY
	public IEnumerator Play () 
	{
		animation.Play();
		yield return new WaitForSeconds (1.2f);
		audio.Play();
	}	
}
