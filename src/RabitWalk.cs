/*
 * Drives the rabbit's animation and health. The run clip plays while Rabitrun has flagged the
 * player inside its trigger; otherwise the idle clip plays. Each physics step in contact with the
 * player while PlayerWalk.attackPressed is set costs 10 health and shrinks the Scrollbar bar. At
 * zero it spawns death effect 2 through Manager and destroys the rabbit through the Rabitrun on
 * animMain. Touching Water destroys it too.
 */
using UnityEngine;
using UnityEngine.UI;

public class RabitWalk : MonoBehaviour {
	public bool animCheck;
	public float animaHealth;

	public Scrollbar healer;
	public GameObject animMain;
	public Quaternion target;

	void Start()
	{
		healer = healer.GetComponent<Scrollbar>();
		animCheck = false;
		animaHealth = 500f;
		// Bar size is health over 500, so 500 gives 1 and 250 gives 0.5.
		healer.size =  animaHealth / 500;
	}
	  void Update()
	  { Vector3 pos = transform.position;
			// Any height above 11 is pulled back to 10 every frame.
			if(pos.y > 11f)
				pos.y = 10f;
			transform.position = pos;
		if(animCheck)
		{
			animation.Play("rabit_run");
		}

		else
		{
			animation.Play("rabit_idle");
		}
	  }

	void animalHelthMeter()
	{
		if(animaHealth <= 0)
		{

			GameObject manObj = GameObject.Find("Manage");
			Manager manager = manObj.GetComponent<Manager>();
			manager.InstanceDieAnim(2, transform.position, transform.rotation);
			Rabitrun rabit = animMain.GetComponent<Rabitrun>();
			rabit.objectDestroy();
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Stored for Rabitrun.rotationChange, which reads it to nudge the rabbit's heading.
			target = col.gameObject.transform.rotation;
			Rabitrun rabit = animMain.GetComponent<Rabitrun>();
			rabit.rotationChange();
		}
	}
	void OnCollisionStay(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			GameObject animalObj = GameObject.Find("Animal");
			PlayerWalk animal = animalObj.GetComponent<PlayerWalk>();
			bool attackPress = animal.attackPressed;
			// The health check stops further hits once it reaches zero; 50 attacked steps empty
			// it.
			if(attackPress && animaHealth > 0)
			{
				animaHealth -= 10;
				healer.size =  animaHealth / 500;
				animalHelthMeter();

			}
		}
			if(col.gameObject.tag == "Water")
			{
				Rabitrun rabit = animMain.GetComponent<Rabitrun>();
				rabit.objectDestroy();
			}

	}

}
