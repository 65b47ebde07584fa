/*
 * Handles the in-game pause menu and applies the saved music setting when the scene starts.
 * Pausing sets Time.timeScale to 0 and shows the pause canvas. Resume, restart and home set it
 * back to 1, and restart and home load the Main and Splash scenes.
 */
using UnityEngine;

public class SelectedPlayer : MonoBehaviour {
	public Canvas pause;
	// Use this for initialization
	void Start () {
		// A missing musicvalue key reads as 0, so music stays stopped until it is turned on.
		int forMusic = PlayerPrefs.GetInt("musicvalue");
		if(forMusic == 1)
		{
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.bgPlay();
		}
		else
		{
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.bgStop();
		}
		pause.enabled = false;
	}
	
	public void onpauseClick () {
		Time.timeScale =0;
		pause.enabled = true;
	}
	public void onPlayClick () {
		Time.timeScale =1;
		pause.enabled = false;
	}
	public void onRestartClick () {
		// timeScale persists across scene loads, so it is reset before loading.
		Time.timeScale =1;
		Application.LoadLevel("Main");
	}
	public void onHomeClick () {
		Time.timeScale =1;
		Application.LoadLevel("Splash");
	}
	void Update () {
	
	}
}
