/*
 * Plays its animation once, the first frame the block is at most 16 units ahead of the player and
 * less than 2 behind. The play flag stays true, so this never triggers again; Start must find
 * Player first.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class RoadBlocK_12 : MonoBehaviour
{	
	public Transform player;
	public bool play;	
	
	public void Start () 
	{
		player = GameObject.Find("Player").transform;
	}
	
	public void Update () 
	{		
		if(transform.position.z <= (player.transform.position.z + 16) && transform.position.z >  (player.transform.position.z - 2))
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
		yield return new WaitForSeconds (0.4f);
	}	
}
