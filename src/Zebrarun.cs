/*
 * Moves the zebra. It wanders forward at 1 unit per second, and while the player is in its trigger
 * it runs at 5.5 units per second and then copies the anim object's position. Trigger entry and
 * exit also toggle ZebraWalk.animCheck. rotationChange shifts the quaternion y by 0.02 toward a
 * rotation read from a DeerWalk on the anim object.
 */
using UnityEngine;

public class Zebrarun : MonoBehaviour {
	public bool run;
	Quaternion temp2;
	public GameObject minimapImage3;

	 Transform target;
	 Transform _myTransform;
	public GameObject anim;
	void Awake () {
		_myTransform = transform;
	}
	void Start () {
		run = false;
		// Random starting heading from 1 to 179 degrees; the int Range excludes 180.
		var num = Random.Range(1,180);
		transform.Rotate(0,num,0);
	}

	public void rotationChange()
	{
		DeerWalk deer = anim.GetComponent<DeerWalk>();
		Quaternion target = deer.target;
		temp2 = transform.rotation;
		// Moves only the raw y component 0.02 toward the target's y each call.
		if(target.y < temp2.y)
		{
			temp2.y -= 0.02f;
			transform.rotation =  temp2;
			
		}
		else if(target.y >= temp2.y)
		{
			temp2.y += 0.02f;
			transform.rotation =  temp2;
		}
	}


	private float damping = 6.0f;
	void Update () {
		if(run)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * 5.5f);
			_myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, temp2, Time.deltaTime * damping);
			// Overrides the translate above with the anim object's position.
			_myTransform.position = anim.transform.position;
		}
		
		else
			transform.Translate(Vector3.forward * Time.deltaTime);
	}

	void OnTriggerEnter(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			ZebraWalk zebra = anim.GetComponent<ZebraWalk>();
			zebra.animCheck = true;
			run = true;

		}
	}

	void OnTriggerExit(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			ZebraWalk zebra = anim.GetComponent<ZebraWalk>();
			zebra.animCheck = false;
			run = false;
		}
	}

	public void objectDestroy()
	{
		Destroy(minimapImage3);
		Destroy(gameObject);
	}
}
