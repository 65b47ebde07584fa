/*
 * Plays a legacy animation for at most three clicks and stops it ten seconds after the latest one.
 */
using UnityEngine;
using System.Collections;

public class ButtonAnim : MonoBehaviour {

    int count;
	// Use this for initialization
	void Start () {
        count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
    public void clicked()
    {
            if (count < 3)
            {
                count += 1;
                animation.Play("StealthAnimation");
                // Restarting the timer here lets each click extend playback rather than an earlier
                // timer ending it.
                StopCoroutine("stopAnimation");
                StartCoroutine("stopAnimation");
            }
       
    }
    IEnumerator stopAnimation()
    {
        yield return new WaitForSeconds(10f);
        animation.Stop("StealthAnimation");
    }
}
