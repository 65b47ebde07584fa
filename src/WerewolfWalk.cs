/*
 * Runs the werewolf's animation and health. Contact with the player halts Werewolfrun and plays a
 * slowed attack clip, and leaving contact resumes the chase and walk clip. Each contact step while
 * PlayerWalk.attackPressed is set costs 10 of 5000 health, shown on a Scrollbar. At zero it spawns
 * death effect 7 through Manager and destroys the werewolf. Water contact also destroys it, and
 * height is held at or below 11.
 */
using UnityEngine;
using UnityEngine.UI;
public class WerewolfWalk : MonoBehaviour {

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
		animaHealth = 5000;
		healer.size =  animaHealth / 5000;
	}
	void Update()
	{
		Vector3 pos = transform.position;
		// Any height above 11 is pulled back to 10 every frame.
		if(pos.y > 11f)
			pos.y = 10f;
		transform.position = pos;
		// animCheck wins over animAttack, so the attack clip plays only after contact clears
		// animCheck.
		if(animCheck)
		{
			animation.Play("werewolf_walk");
		}
		
		else if (animAttack)
		{
			animation.Play("werewolf_attack");
			// Plays the attack clip at 70 percent speed.
			animation["werewolf_attack"].speed = 0.7f;
		}
		else				
		{
			animation.Play("werewolf_walk");
		}
		
	}

	void animalHelthMeter()
	{
		if(animaHealth <= 0f)
		{
			
			GameObject manObj = GameObject.Find("Manage");
			Manager manager = manObj.GetComponent<Manager>();
			manager.InstanceDieAnim(7, transform.position, transform.rotation);
			Werewolfrun werewolf = animMain.GetComponent<Werewolfrun>();
			werewolf.objectDestroy();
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
			Werewolfrun werewolf = animMain.GetComponent<Werewolfrun>();
			werewolf.run = false;
			werewolf.stop = true;
			animAttack= true;
			animCheck = false;
			
			GameObject animalObj = GameObject.Find("Animal");
			PlayerWalk animal = animalObj.GetComponent<PlayerWalk>();
			bool attackPress = animal.attackPressed;
			
			// 5000 health at 10 per step takes 500 attacked contact steps to empty.
			if(attackPress && animaHealth > 0f)
			{
				animaHealth -= 10f;
				healer.size =  animaHealth / 5000;
				animalHelthMeter();
			}
		}
		if(col.gameObject.tag == "Water")
		{
			Werewolfrun werewolf = animMain.GetComponent<Werewolfrun>();
			werewolf.objectDestroy();
		}
	}
	/// <summary>
	/// Restores the chase when contact ends; trigger exit later clears run.
	/// </summary>
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			Werewolfrun werewolf = animMain.GetComponent<Werewolfrun>();
			werewolf.run = true;
			werewolf.stop = false;
			animAttack = false;
			animCheck = true;
		}
	}
}
