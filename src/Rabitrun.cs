/*
 * Moves the rabbit. It wanders forward at 1 unit per second until the player enters its trigger.
 * Then it runs at 6 units per second and steers toward a heading taken from the player rotation
 * that RabitWalk records on collision. Trigger entry and exit also flip RabitWalk.animCheck so the
 * clip matches. objectDestroy removes both the rabbit and its minimap image.
 */
using UnityEngine;

public class Rabitrun : MonoBehaviour {
	public bool run;
	public GameObject anim;
	Quaternion temp2;
	Transform _myTransform;
	public GameObject minimapImage3;
	private float damping = 6.0f;
	void Awake () {
		_myTransform = transform;
	}
	void Start () {
		
		// Random starting heading from 1 to 179 degrees, because the int overload of Random.Range
		// excludes its upper bound.
		var num = Random.Range(1,180);
		transform.Rotate(0,num,0);
		run = false;
	}

	 public void rotationChange()
	{
		RabitWalk rabit = anim.GetComponent<RabitWalk>();
		Quaternion target = rabit.target;
		temp2 = transform.rotation;
		// Shifts only the y component of the rotation quaternion 0.03 toward the target's y.
		// Update calls this every running frame, so the shift accumulates.
		if(target.y < temp2.y)
		{
			temp2.y -= 0.03f;
			transform.rotation =  temp2;

		}
		else if(target.y >= temp2.y)
		{
			temp2.y += 0.03f;
			transform.rotation =  temp2;
		}
	}


	void Update () {
		if(run)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * 6f);
			// Eases toward temp2 at deltaTime times 6, about 0.1 per frame at 60 frames per
			// second.
			_myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, temp2, Time.deltaTime * damping);
			// Then takes the position of the anim object, overriding the translate above.
			_myTransform.position = anim.transform.position;
			
			rotationChange();
		}
		
		else
			transform.Translate(Vector3.forward * Time.deltaTime);
	}

	void OnTriggerEnter(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			RabitWalk rabit = anim.GetComponent<RabitWalk>();
			rabit.animCheck = true;
			run = true;
		}
	}

	void OnTriggerExit(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			RabitWalk rabit = anim.GetComponent<RabitWalk>();
			rabit.animCheck = false;
			run = false;
		}
	}

	public void objectDestroy()
	{
		Destroy(minimapImage3);
		Destroy(gameObject);
	}
}
