/*
 * Holds no fields or logic besides an empty Main, so attaching it changes nothing at run time.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_Total_OutLine : MonoBehaviour {
	public virtual void  Main (){
	}
}
