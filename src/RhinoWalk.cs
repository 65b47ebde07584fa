/*
 * Runs the rhino's animation and health. While it touches the player, it tells Rhinorun to stop
 * chasing and plays the attack clip; when contact ends, it resumes the chase and the walk clip.
 * Each contact step while PlayerWalk.attackPressed is set costs 10 health, shown on a Scrollbar.
 * At zero it spawns death effect 5 through Manager and destroys the rhino through Rhinorun. Water
 * contact also destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RhinoWalk : MonoBehaviour {

	public bool animCheck;
	public float animaHealth;
	
	public Scrollbar healer;

	bool animAttack;
	public GameObject animMain;

	private float damping = 6.0f;
	private Transform target;
	Transform _myTransform;
	void Awake() { 
		_myTransform = transform; 
	} 
	void Start()
	{
		healer = healer.GetComponent<Scrollbar>();
		animCheck = false;
		animAttack = false;
		animaHealth = 4000;
		// 4000 health at 10 per attacked step needs 400 contact steps to reach zero.
		healer.size =  animaHealth / 4000;
	}
	void Update()
	{
		
		// animCheck is tested first, so the attack clip plays only while animCheck is false; both
		// other branches play the walk clip.
		if(animCheck)
		{
			animation.Play("rhino_walk");
		}

		else if (animAttack)
		{
			animation.Play("rhino_attack2");
		}
		else				
		{
			animation.Play("rhino_walk");
		}

	}

	void animalHelthMeter()
	{
		if(animaHealth <= 0)
		{

			GameObject manObj = GameObject.Find("Manage");
			Manager manager = manObj.GetComponent<Manager>();
			manager.InstanceDieAnim(5, transform.position, transform.rotation);
			Rhinorun rhino = animMain.GetComponent<Rhinorun>();
			rhino.objectDestroy();
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
		}
	}

	void OnCollisionStay(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			Rhinorun rhino = animMain.GetComponent<Rhinorun>();
			// run false with stop true makes Rhinorun hold still instead of wandering.
			rhino.run = false;
			rhino.stop = true;
			animAttack= true;
			animCheck = false;

			GameObject animalObj = GameObject.Find("Animal");
			PlayerWalk animal = animalObj.GetComponent<PlayerWalk>();
			bool attackPress = animal.attackPressed;
			
			if(attackPress && animaHealth > 0)
			{
				// animalHelthMeter must run after the subtraction so the zero check sees the new
				// value.
				animaHealth -= 10;
				healer.size =  animaHealth / 4000;
				animalHelthMeter();
			}
		}


		if(col.gameObject.tag == "Water")
		{
			Rhinorun rhino = animMain.GetComponent<Rhinorun>();
			rhino.objectDestroy();
		}
	}
	/// <summary>
	/// Ending contact reverses the stay handler, so the rhino chases again.
	/// </summary>
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			healer = healer.GetComponent<Scrollbar>();
			animAttack = false;
			animCheck = true;
			Rhinorun rhino = animMain.GetComponent<Rhinorun>();
			rhino.run = true;
			rhino.stop = false;
		}
	}
}
