/*
 * Turns vertical touch drags into height steps for the follow camera. While mover is set, each
 * drag longer than a tenth of screen height raises or lowers the camera's height by 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class cameraSwipe : MonoBehaviour {
	List<Vector3> touchPositions=new List<Vector3>();
	private Vector3 fp;
	private Vector3 lp;
	private float dragDistance;
	public bool mover;
	
	void Start () {
		// For example, on a screen 1080 pixels high the threshold is 108 pixels.
		dragDistance=Screen.height*10f/100f;
	}
	
	// Update is called once per frame
	void Update () {
	
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase==TouchPhase.Began)
			{
				fp=touch.position;
				lp=touch.position;
				// Every touch adds to this one shared list, and any new touch clears it.
				touchPositions.Clear();
			}
			
			
			if(touch.phase==TouchPhase.Moved)
			{
				touchPositions.Add(touch.position);
				fp=touchPositions[0];
				lp=touchPositions[touchPositions.Count-1];
				// A step starts the measure again, so a long swipe steps once for each further
				// 10% of screen height.
				if(Mathf.Abs(lp.y-fp.y)>dragDistance && mover)
				{
					touchPositions.Clear();
					GameObject maincamObject;
					maincamObject=GameObject.Find("Main Camera");
					smoothcameracshar sm=maincamObject.GetComponent<smoothcameracshar>();
					if(lp.y>fp.y)
					{
						// The limit is checked before adding. Starting from height 5, the steps go
						// 7, 9, 11, 13, then stop.
						if(sm.height < 12.0f)
						{
							sm.height += 2.0f;
							print("Up Swipe");
						}
					}
					else if(lp.y<fp.y)
					{
						if(sm.height > 0)
						{
							sm.height -= 2.0f;
							print("Down Swipe");
						}
					}

				}
				
				
				
			}
		}
	
	}
}
