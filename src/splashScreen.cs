/*
 * Runs the title screen. Play loads the Loading scene, and the settings canvas toggles music and
 * sound. Each toggle flips a 0/1 counter, calls the matching BGSound method, swaps the on/off
 * icon, and saves the value in PlayerPrefs as musicvalue or soundvalue. Start reads those values
 * back to restore the icons and music playback. Two more buttons open external web pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class splashScreen : MonoBehaviour {
	public Canvas setting;
	public Texture music_on;
	public Texture music_off;
	public Texture sound_on;
	public Texture sound_off;
	public RawImage music_img;
	public RawImage sound_img;
	public Canvas splash;
	// Use this for initialization
	int music;
	int sound;
	void Start () {
		setting.enabled = false;
		music =0;
		sound = 0;
		// Missing keys read as 0, so on a first run both settings start off.
		music = PlayerPrefs.GetInt("musicvalue");
		sound = PlayerPrefs.GetInt("soundvalue");
		int forMusic = PlayerPrefs.GetInt("musicvalue");
		if(forMusic == 1)
		{
			music_img.texture = music_on;
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.bgPlay();
		}
		else
		{
			music_img.texture = music_off;
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.bgStop();
		}
		// The sound setting only picks the icon here; no BGSound call is made at start.
		int forSound = PlayerPrefs.GetInt("soundvalue");
		if(forSound == 1)
		{
			sound_img.texture = sound_on;
		
		}
		else
		{
			sound_img.texture = sound_off;
				}

	}
	
	// Update is called once per frame
	void Update () {
	}


	public void OnPlayPress()
	{
		Application.LoadLevel("Loading");
	}

	public void OnSettingPress()
	{
		// Shows settings and hides the splash canvas; onClosePress reverses both.
		setting.enabled = true;
		splash.enabled = false;
	}


	public void OnMusicPress()
	{
		// Toggles the counter: 0 goes to 1, and 1 goes to 2, which wraps to 0.
		music = music + 1;
		if(music > 1)
			music =0;
		if(music == 1)
		{
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.bgPlay();
			music_img.texture = music_on;
			PlayerPrefs.SetInt("musicvalue", 1);
		}
		// Tested after the first branch so that exactly one of the two runs for a value of 0 or 1.
		if(music == 0)
		{
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.bgStop();
			music_img.texture = music_off;
			PlayerPrefs.SetInt("musicvalue", 0);
		}
	}
	public void OnSoundPress()
	{
		// Same 0/1 toggle as music, but it drives the effect sounds through soundPlay and
		// soundStop.
		sound = sound + 1;
		if(sound > 1)
			sound =0;
		if(sound == 1)
		{
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.soundPlay();
			sound_img.texture = sound_on;
			PlayerPrefs.SetInt("soundvalue", 1);
		}
		if(sound == 0)
		{
			GameObject soundmaster = GameObject.Find("soundMaster");
			BGSound bgsound = soundmaster.GetComponent<BGSound>();
			bgsound.soundStop();
			sound_img.texture = sound_off;
			PlayerPrefs.SetInt("soundvalue", 0);
		}
	}
	public void onClosePress()
	{
		setting.enabled = false;
		splash.enabled = true;
	}
	public void PrivacyPolicyClick()
	{
		Application.OpenURL("http://games.example/privacy_policy.php");
	}
	public void moreGameClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games");
	}
}
