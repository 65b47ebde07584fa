/*
 * Moves the rhino. It wanders forward at 1 unit per second and chases the player's transform at 2
 * units per second while the player is inside its trigger. It stands still when RhinoWalk sets
 * stop during contact. Trigger entry and exit also toggle RhinoWalk.animCheck to switch clips.
 */
using UnityEngine;

public class Rhinorun : MonoBehaviour {
	public bool run;
	public Transform target;
	Transform _myTransform;
	public GameObject anim;
	public GameObject minimapImage3;


	void Awake () {
		_myTransform = transform;
	}
	void Start () {
		
		// Random starting heading from 1 to 179 degrees; the int Range excludes 180.
		var num = Random.Range(1,180);
		transform.Rotate(0,num,0);
		run = false;
		stop = false;
	}

	public bool stop;
	private float damping = 6.0f;
	void Update () {
		if(run)
		{
			// MoveTowards never overshoots the target and steps at most 2 units per second.
			transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * 2);
			Quaternion rotation = Quaternion.LookRotation(target.position - _myTransform.position);
			// The Slerp factor is deltaTime times 6 over 5, about 0.02 at 60 frames per second, so
			// it turns gradually toward the player.
			_myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation, Time.deltaTime / 5.0f * damping);
		}
		
		else if(stop)
			transform.Translate(Vector3.zero);
		else
			transform.Translate(Vector3.forward * Time.deltaTime);
	}

	void OnTriggerEnter(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			// The target is set only here, so run must not become true before the player has
			// entered once.
			target = sphere.gameObject.transform;
			RhinoWalk rhino = anim.GetComponent<RhinoWalk>();
			rhino.animCheck = true;
			run = true;
		}
	}
	
	void OnTriggerExit(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			RhinoWalk rhino = anim.GetComponent<RhinoWalk>();
			rhino.animCheck = false;
			run = false;
		}
	}
	
	public void objectDestroy()
	{
		Destroy(minimapImage3);
		Destroy(gameObject);
	}
}
