/*
 * Runs the zebra's animation and health. The run clip plays while Zebrarun has flagged the player
 * in its trigger; otherwise the walk clip plays. Contact with the player clears Zebrarun.run, and
 * each contact step while PlayerWalk.attackPressed is set costs 10 of 1000 health on a Scrollbar.
 * At zero it spawns death effect 1 through Manager and destroys the zebra. Water contact also
 * destroys it, and height is held at or below 11.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZebraWalk : MonoBehaviour {

	public bool animCheck;
	public float animaHealth;
	public Scrollbar healer;
	public GameObject animMain;
	bool animAttack;

	void Start()
	{
		healer = healer.GetComponent<Scrollbar>();
		animCheck = false;
		animaHealth = 1000f;
		// Full health gives bar size 1; 500 health gives 0.5.
		healer.size =  animaHealth / 1000;
	}
	void Update()
	{
		Vector3 pos = transform.position;
		// Any height above 11 is pulled back to 10 every frame.
		if(pos.y > 11f)
			pos.y = 10f;
		transform.position = pos;
		if(animCheck)
		{
			animation.Play("zebra_run");
		}
		
		else
		{
			animation.Play("zebra_walk");
		}
	}	

	void animalHelthMeter()
	{
		if(animaHealth <= 0)
		{

			GameObject manObj = GameObject.Find("Manage");
			Manager manager = manObj.GetComponent<Manager>();
			manager.InstanceDieAnim(1, transform.position, transform.rotation);
			Zebrarun zebra = animMain.GetComponent<Zebrarun>();
			zebra.objectDestroy();
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			GameObject animalObj = GameObject.Find("Animal");
			PlayerWalk animal = animalObj.GetComponent<PlayerWalk>();
			bool attackPress = animal.attackPressed;
		}
	}
	void OnCollisionStay(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			Zebrarun zebra = animMain.GetComponent<Zebrarun>();
			// Zebrarun has no stop flag, so clearing run drops it back to its slow forward wander
			// during contact.
			zebra.run = false;
			animAttack= true;
			animCheck = false;
			
			GameObject animalObj = GameObject.Find("Animal");
			PlayerWalk animal = animalObj.GetComponent<PlayerWalk>();
			bool attackPress = animal.attackPressed;
			
			if(attackPress && animaHealth > 0)
			{
				// 100 attacked contact steps of 10 bring 1000 health to zero.
				animaHealth -= 10;
				healer.size =  animaHealth / 1000;
				animalHelthMeter();
			}
		}
		if(col.gameObject.tag == "Water")
		{
			Zebrarun zebra = animMain.GetComponent<Zebrarun>();
			zebra.objectDestroy();
		}
	}
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Contact ending makes the zebra run again even if the player is no longer in the
			// trigger.
			Zebrarun zebra = animMain.GetComponent<Zebrarun>();
			zebra.run = true;
			animAttack = false;
			animCheck = true;
		}
	}
}
