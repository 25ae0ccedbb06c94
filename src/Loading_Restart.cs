/*
 * Shows an interstitial ad through the AdmobAd singleton, waits three seconds, then loads the
 * Level_01 scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Restart : MonoBehaviour 
{
	public GameObject controller;
	public virtual IEnumerator Start()
	{
		AdmobAd.Instance().ShowInterstitialAd();
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Level_01");
	}
	
	public virtual void Main()
	{
	}
}
