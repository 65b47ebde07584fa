/*
 * Moves a follower by a small state machine held in three public flags. Update checks attack
 * first, then takePos, then follow, and idles if none applies. takePos walks it toward target, and
 * follow runs it toward the enemy passed to chaseAnimal. stopChasing clears all the flags and
 * starts takingPos, which sets takePos again after 10 seconds. Collisions with the eight animal
 * tags switch between follow and attack, and the Finish tag overrides the other flags.
 */
using UnityEngine;
using System.Collections;

public class Lionfollow : MonoBehaviour {
	public Transform target;
	private Transform enemy;
	private Transform myTransform;
	public bool attack;
	public bool follow;
	public bool takePos;
	/// <summary>
	/// Used only by the single Slerp in stopChasing, where it is scaled by deltaTime/10.
	/// </summary>
	private float damping=6.0f;
	/// <summary>
	/// Units per second toward target. PlayerWalk sets it to 6 while running and to 3 otherwise.
	/// </summary>
	public float speed=3.0f;
	
	void Awake()
	{
		// Cached for the rotation step in stopChasing.
		myTransform=transform;
	}
	// Use this for initialization
	void Start () {
		attack=false;
		follow=false;
		takePos=true;
		
	}
	
	
	// Update is called once per frame
	void Update () {
		// While attack is set, Update neither moves the follower nor changes its animation.
		if(attack)
		{
		}
		else if(takePos && transform.position!=target.transform.position)
		{
			// MoveTowards never overshoots, so the follower lands exactly on the target and the
			// equality check above then fails. For example, speed 3 at deltaTime 0.02 covers at
			// most 0.06 per frame.
			transform.position=Vector3.MoveTowards(transform.position,target.transform.position,Time.deltaTime*speed);
			transform.LookAt(target);
			// An exact match with the 6 that PlayerWalk assigns picks the run clip. Any other
			// speed plays walk.
			if(speed==6)
			{
				animation.Play("lion_run");
			}
			else
			{
				animation.Play("lion_walk");
			}
			
		}
		// enemy is only set by chaseAnimal; without one, or once it is destroyed, the cub idles.
		else if(follow && enemy)
		{
			animation.Play("lion_run");
			animation["lion_run"].speed=1.5f;
			// The chase always runs at 5 units per second, whatever speed holds.
			transform.position=Vector3.MoveTowards(transform.position,enemy.transform.position,Time.deltaTime*5);
			
			
		}
		
		else 
		{
			animation.Play("lion_idle");
			animation["lion_idle"].speed=1.1f;
		}
		
	}
	
	public void chaseAnimal(Transform animal)
	{
		print("chaseanimal");
		enemy=animal;
		follow=true;
		takePos=false;
		// Cancels a pending takingPos, so an earlier stopChasing cannot switch takePos back on
		// during this chase.
		StopCoroutine("takingPos");
		
		
	}
	
	public void stopChasing()
	{
		print("stopchasing");
		follow=false;
		takePos=false;
		attack=false;
		// These run once per call, so they shift the follower by only one frame's worth. With
		// deltaTime 0.02 and damping 6, the Slerp factor is 0.012.
		transform.position=Vector3.MoveTowards(transform.position,target.transform.position,Time.deltaTime*2);
		
		Quaternion lookRotation= Quaternion.LookRotation(target.position-myTransform.position);
		myTransform.rotation=Quaternion.Slerp(myTransform.rotation,lookRotation,Time.deltaTime/10*damping);
		
		// Until takingPos finishes, takePos and follow stay false, so Update idles unless a
		// collision exit sets follow again.
		StartCoroutine("takingPos");
	}
	
	/// <summary>
	/// Started and stopped by name, so chaseAnimal can cancel it. After 10 seconds it re-enables
	/// the walk back to target.
	/// </summary>
	IEnumerator takingPos()
	{
		
		yield return new WaitForSeconds(10);
		print("thyu");
		takePos=true;
		
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		// Each tag is tested in its own if. Touching any of these animals while following switches
		// to attack.
		if(col.gameObject.tag=="Deer" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Lion" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Bear" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Fox" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Rabit" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Rhino" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Zebra" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		if(col.gameObject.tag=="Werewolf" && follow)
		{
			print("Collide");
			attack=true;
			follow=false;
		}
		
		// Touching Finish clears all three flags whether or not a chase is on.
		if(col.gameObject.tag=="Finish")
		{
			follow=false;
			takePos=false;
			attack=false;
		}
		
		
	}
	
	
	void OnCollisionExit(Collision col)
	{
		// Leaving any of these animals turns follow on without checking its previous value. The
		// chase then resumes only if enemy still exists.
		if(col.gameObject.tag=="Deer" )
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Lion")
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Bear")
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Fox" )
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Rabit" )
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Rhino")
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Zebra")
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		if(col.gameObject.tag=="Werewolf" )
		{
			print("not Collide");
			attack=false;
			follow=true;
		}
		
		
		
		// Leaving Finish turns takePos back on, so the follower heads to target again.
		if(col.gameObject.tag=="Finish")
		{
			follow=false;
			takePos=true;
			attack=false;
		}
		
		
	}
}
