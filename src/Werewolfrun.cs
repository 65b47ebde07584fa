/*
 * Moves the werewolf the same way Rhinorun moves the rhino: forward wander at 1 unit per second, a
 * 2 units per second chase while the player is in its trigger, and a halt while WerewolfWalk sets
 * stop. Unlike the rhino it keeps its initial heading. On trigger entry it targets the object
 * named Animal rather than the collider that entered.
 */
using UnityEngine;

public class Werewolfrun : MonoBehaviour {
	public bool run;
	public bool stop;
	public Transform target;
	Transform _myTransform;
	public GameObject anim;
	public GameObject minimapImage3;
	
	private float damping = 6.0f;
	void Awake () {
		_myTransform = transform;
	}
	void Start () {

		run = false;
		stop = false;
	}

	void Update () {
		if(run)
		{
			// MoveTowards caps each step at 2 units per second and never passes the target.
			transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * 2f);
			Quaternion rotation = Quaternion.LookRotation(target.position - _myTransform.position);
			// Turn factor is deltaTime times 1.2, about 0.02 per frame at 60 frames per second.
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
			Debug.Log("werewolffffffffffff");
			// Looked up by name each entry; target stays set after exit but is only used while run
			// is true.
			target = GameObject.Find("Animal").transform;
			WerewolfWalk werewolf = anim.GetComponent<WerewolfWalk>();
			werewolf.animCheck = true;
			run = true;
		}
	}
	
	void OnTriggerExit(Collider sphere)
	{
		if (sphere.gameObject.tag == "Player") {
			WerewolfWalk werewolf = anim.GetComponent<WerewolfWalk>();
			werewolf.animCheck = false;
			run = false;
		}
	}
	
	public void objectDestroy()
	{
		Destroy(minimapImage3);
		Destroy(gameObject);
	}
}
