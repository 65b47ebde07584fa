/*
 * Cycles a character between idle and attack every 10 seconds with a coroutine that restarts
 * itself. In state 1 it plays the attack clip at 0.2 speed and starts wolf howling when the sound
 * setting is 1. In state 0 it plays idle and stops the howling.
 */
using UnityEngine;
using System.Collections;

public class WolfAnimation : MonoBehaviour {
	int anim;		
	public void Start (){
		anim = 0;
		StartCoroutine ("changeAnim");
	}
	IEnumerator changeAnim(){
		yield return new WaitForSeconds(10);
		// anim wraps from 1 back to 0, so states alternate 0, 1, 0 on each 10-second tick.
		anim = anim + 1;
		if (anim > 1)
			anim = 0;
		if (anim == 1) {
			int forSound = PlayerPrefs.GetInt("soundvalue");
			if(forSound == 1)
			{
				GameObject soundmaster = GameObject.Find("soundMaster");
				BGSound bgsound = soundmaster.GetComponent<BGSound>();
				bgsound.wolfHowling();
			}
			}
		else{
			GameObject sound = GameObject.Find("soundMaster");
			BGSound bgsound = sound.GetComponent<BGSound>();
			bgsound.wolfHowlingStop();
		}
		// Restarts itself by name, so the cycle repeats for as long as the object lives.
		StartCoroutine ("changeAnim");
		
				}
	void Update () {
		if (anim == 0) {
			animation.Play ("dino_idle");
					}
				if (anim == 1) {
			animation.Play ("dino_attack");
					// Setting speed each frame keeps the attack clip at one fifth of normal speed.
					animation["dino_attack"].speed=0.2f;
					}
		if (anim == 2) {
			animation.Play ("lion_attack2");
					animation["lion_attack2"].speed=0.5f;
				}
	}
}
