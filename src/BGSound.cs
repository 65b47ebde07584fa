using UnityEngine;

/// <summary>
/// Music and sounds of a level, on the object "soundMaster". The background music, the sound
/// effects and the wolf's howl each play through their own AudioSource.
/// </summary>
public class BGSound : MonoBehaviour {
	public AudioSource bgMusic;
	public AudioSource soundEffect;
	public AudioSource wolfHowl;

	public void bgPlay () {
		bgMusic.Play();
	}
	public void bgStop () {
		bgMusic.Stop();
	}
	public void soundPlay () {
		soundEffect.Play();
	}
	public void soundStop () {
		soundEffect.Stop();
	}
	public void wolfHowling () {
		wolfHowl.Play();
	}
	public void wolfHowlingStop () {
		wolfHowl.Stop();
	}
}
