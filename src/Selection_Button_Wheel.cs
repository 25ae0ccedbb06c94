/*
 * Each Button call plays a click and sets destroy_wheels to true for about 0.01 seconds, which
 * gives other scripts polling it a chance to see the pulse. Unless a question is showing, it then
 * sets Player_Wheel.wheel_update to 4 and moves Player_Wheel.wheel forward, with 10 going back to
 * 1. Because Button is a coroutine, the wheel change happens only after the pause.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Selection_Button_Wheel : MonoBehaviour {

	static public bool destroy_wheels;
	
	public virtual void  Start (){
		destroy_wheels = false;
	}
	public virtual IEnumerator  Button (){
		audio.Stop();
		audio.Play();
		destroy_wheels = true;
		yield return new WaitForSeconds(0.01f);
		// The flag is cleared before the wheel index changes, so the pulse comes first.
		destroy_wheels = false;
		
		if (!(Controller.showingQuestion)) {
			Player_Wheel.wheel_update = 4;
			// 10 becomes 0 and then 1, so the index stays in 1..10; a value above 10 is left as it
			// is.
			if (Player_Wheel.wheel == 10)
				Player_Wheel.wheel = 0;
			if (Player_Wheel.wheel < 10)
				Player_Wheel.wheel++;
		}
	}
	public virtual void  Main (){
	}
}
