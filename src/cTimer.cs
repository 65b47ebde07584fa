/*
 * Counts down three minutes and writes the time left as minutes:seconds to a Text each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class cTimer : MonoBehaviour {
	private float timer;
	
	private string minsDisplay;
	private string secsDisplay;
	public Text temp;
	// Use this for initialization
	void Start () {
		timer = 180f;
		// Sets normal game speed as the countdown begins.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		
		// Once the timer passes zero the strings stop changing, so the last value stays shown.
		if(timer	> 0)
		{
			minsDisplay = ((int)(timer / 60)).ToString();
			secsDisplay = ((int)(timer)).ToString();
			// Pads seconds with a zero when 10 or fewer remain in the minute: 125.4 gives minutes
			// 2 and 5.4 left, so the text reads 2:05.
			if(timer - (int.Parse(minsDisplay)*60) > 10)
			{
				secsDisplay = ((int)(timer) - int.Parse(minsDisplay)*60).ToString();
			}
			else
			{
				secsDisplay = "0" + ((int)(timer) - int.Parse(minsDisplay)*60).ToString();
			}
			
			
		}
		temp.text= minsDisplay + ":" + secsDisplay ;
	}
	
	
}
