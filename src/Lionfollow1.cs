/*
 * A simpler follower that walks at 3 toward target while takePos is set, runs at 5 toward enemy
 * while follow is set, and plays an attack clip while attack is set. It copies target's rotation
 * instead of facing where it moves. stopChasing sends it back to target at once.
 */
using UnityEngine;



public class Lionfollow1 : MonoBehaviour {
	public Transform target;
	public Transform enemy;
	private Transform myTransform;
	public bool attack;
	public bool follow;
	public bool takePos;

	private float damping=6.0f;
	
	void Awake()
	{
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
		if(attack)
		{
			animation.Play("lion_attack");
			
		}
		else if(takePos && transform.position!=target.transform.position)
		{
			animation.Play("lion_walk");
			transform.position=Vector3.MoveTowards(transform.position,target.transform.position,Time.deltaTime*3);
			transform.rotation=target.rotation;
			
		}
		else if(follow)
		{
			animation.Play("lion_run");
			animation["lion_run"].speed=1.5f;
			transform.position=Vector3.MoveTowards(transform.position,enemy.transform.position,Time.deltaTime*5);
			transform.rotation=target.rotation;
			
			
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
		// The next Update in the follow branch replaces this 1.0 clip speed with 1.5.
		animation.Play("lion_run");
		animation["lion_run"].speed=1.0f;
	}
	
	public void stopChasing()
	{
		print("stopchasing");
		follow=false;
		takePos=true;
		attack=false;
		animation.Stop("lion_run");
	}
	
}
