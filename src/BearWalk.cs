using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bear body. It stops the Bearrun root and attacks while touching the player, who can kill it
/// only by holding attack through that contact.
/// </summary>
public class BearWalk : MonoBehaviour {

	public bool animCheck;
	public float animaHealth;
	
	public Scrollbar healer;

	bool animAttack;
	public GameObject animMain;

	void Start()
	{
		healer = healer.GetComponent<Scrollbar>();
		animCheck = false;
		animAttack = false;
		// 3000 health at 10 per contact step with attack held means 300 steps to kill.
		animaHealth = 3000;
		healer.size =  animaHealth / 3000;
	}
	void Update()
	{
		
		if(animCheck)
		{
			animation.Play("bear_walk");
		}

		else if (animAttack)
		{
			animation.Play("bear_attack");
		}
		else				
		{
			animation.Play("bear_walk");
		}

	}

	void animalHelthMeter()
	{
		if(animaHealth <= 0)
		{

			GameObject manObj = GameObject.Find("Manage");
			Manager manager = manObj.GetComponent<Manager>();
			manager.InstanceDieAnim(4, transform.position, transform.rotation);
			Bearrun bear = animMain.GetComponent<Bearrun>();
			bear.objectDestroy();
		}
	}

	void OnCollisionStay(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			// While in contact, the Bearrun root is frozen through stop, so the bear attacks in
			// place instead of pushing on.
			Bearrun bear = animMain.GetComponent<Bearrun>();
			bear.run = false;
			bear.stop = true;
			animAttack= true;
			animCheck = false;

			GameObject animalObj = GameObject.Find("Animal");
			PlayerWalk animal = animalObj.GetComponent<PlayerWalk>();
			bool attackPress = animal.attackPressed;
			
			if(attackPress && animaHealth > 0)
			{
				animaHealth -= 10;
				healer.size =  animaHealth / 3000;
				animalHelthMeter();
			}
		}


		// Water removes the bear without the death effect.
		if(col.gameObject.tag == "Water")
		{
			Bearrun bear = animMain.GetComponent<Bearrun>();
			bear.objectDestroy();
		}
	}
	/// <summary>
	/// Breaking contact resumes the chase and the walk animation.
	/// </summary>
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			animAttack = false;
			animCheck = true;
			Bearrun bear = animMain.GetComponent<Bearrun>();
			bear.run = true;
			bear.stop = false;
		}
	}
}
