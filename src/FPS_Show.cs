/*
 * Averages per-frame rates over each updateInterval and writes the mean to its GUIText with two
 * decimals; without a GUIText it disables itself.
 */
using UnityEngine;

public class FPSshow: MonoBehaviour {
	 
public float updateInterval = 0.5f;
 
private float accum   = 0; // FPS accumulated over the interval
private int    frames  = 0; // Frames drawn over the interval
private float timeleft ; // Left time for current interval
 
	void Start()
	{
	    if( !guiText )
	    {
	        print("FramesPerSecond needs a GUIText component!");
	        this.enabled = false;
	        return;
	    }
	    timeleft = updateInterval; 
	}
 
	void Update()
	{
	    timeleft -= Time.deltaTime;
	    // Each frame adds timeScale/deltaTime, e.g. 1/0.02 = 50; dividing by frames at the end of
	    // the interval gives the mean of these rates.
	    accum += Time.timeScale/Time.deltaTime;
	    ++frames ;

	    // Interval ended - update GUI text and start new interval
	    if( timeleft <= 0.0 )
	    {
	        // display two fractional digits (f2 format)
	        var fps = accum/frames;
	        guiText.text = "" + fps.ToString("f2");

	        timeleft = updateInterval;
	        accum = 0.0F;
	        frames = 0;
       	}
	}
}
