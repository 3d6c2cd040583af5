/*
 * Shows an averaged frame rate on the attached UILabel and refreshes it every updateInterval
 * seconds.
 */
using UnityEngine;

public class FrameRate : MonoBehaviour {
	
    public float updateInterval = 0.5F;
    private float accum = 0;
    private float frames = 0;
    private float timeleft;
	
    void Start()
    {
        timeleft = updateInterval;
    }
	
    void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds timeScale / deltaTime, so the label shows the mean per-frame rate times
        // the time scale; for example, 60 fps at timeScale 1 shows 60.00.
        accum += Time.timeScale/Time.deltaTime;
        ++frames;
		
        if(timeleft <= 0.0)
        {

            GetComponent<UILabel>().text = "" + (accum/frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }

}
