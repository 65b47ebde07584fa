using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Player creature: runs stamina, food, health and meat-eating meters every frame and updates their
/// bars.
/// </summary>
public class PlayerWalk : MonoBehaviour {
	
	
	public float meatEater;//meatEater
		/* Character Properties*/
		public float animaHealth;
		public float animpower;
		public float meater;
		
		/* Healthbar  Variables*/
		private GameObject meatEat;
		private GameObject meatFinish;
		private Scrollbar meatEatbar;
		public GameObject meatButton;
		
		public bool increaseHealth;
		public bool attackPressed;
		public bool btnrun;
		public bool meatEating;
		
		private GameObject health;
		private Scrollbar healer;
		private GameObject power;
		private Scrollbar powershow;

		public bool stealthMode;
		public Button stealth;
		
		/*Meat Bar Variables*/
		private GameObject meat;
		private Scrollbar meatbar;
		
		/*Stealth Mode*/
		public GameObject stealthArea;

//	--------------------------------------------------------
	//camera moving new
	
	
				private int i;
				private int camIndex;
	
	private int StealthmodeCount;
	public Text stealthcountText;
	
	public GameObject maincam;
	public GameObject closecam;
	public GameObject attackcam;
	// Use this for initialization
	
	/*
	 * Animation Variables
	 */
	public bool animCheck=true;
	private float delay=0.5f;
	
	
	
	void Start () {
		
		StealthmodeCount=3;//you have 3 times stealth mode on
		stealthcountText.text=StealthmodeCount.ToString();//showing stealth mode count once game start
		
		camIndex=0;//camera index number
		
		//disable all camera objects
		attackcam.SetActive(false);
		closecam.SetActive(false);
		animCheck=false;
		stealthMode=false;
		attackPressed=false;
		meatEating=false;
		btnrun=false;
		
	i=0;	//pressing time number
	stealthArea.SetActive(false);//disable stealth mode
	
		
		
increaseHealth=true;//user can be refilled by meat moving closer to meat

/*Bars Intialize*/
		health=GameObject.Find("redScrollbar");//red helath bar
		healer=health.GetComponent<Scrollbar>();
		power=GameObject.Find("greenScrollbar");//green power bar
		powershow=power.GetComponent<Scrollbar>();
		meat=GameObject.Find("yellowScrollbar");//yellow meat bar
		meatbar=meat.GetComponent<Scrollbar>();
		meatEat=GameObject.Find("meateater");
		meatEatbar=meatEat.GetComponent<Scrollbar>();
		meater=5000;
		// Bars show value over its maximum: health 10000, power 2000, food 5000, meat chunk 250;
		// e.g. 1500 power gives size 0.75.
		animpower=2000;//animpower is just character stopping or running limit
		animaHealth=10000;
		healer.size=animaHealth/10000;
		powershow.size=animpower/2000;
		meatbar.size=meater/5000;
		meatEater=250;
		meatEatbar.size=meatEater/250;
		meatButton.SetActive(false);
		
		
		
		}//END START
	
	void Walkanim()
	{
		if (animCheck) {

			if(btnrun)
			{
				
				// Running drains 2 power per frame, so a full bar lasts about 1000 frames; once
				// below 0 Update clears btnrun.
				animpower=animpower-2;
				powershow.size=animpower/2000;
				animation.Play("dino_run");//characters running script
				animation["dino_run"].speed=1.0f;//running speed
				GameObject[] cub;
			// Every Cub must carry Lionfollow or GetComponent returns null here; walking sets
			// speed back to 3.
			cub=GameObject.FindGameObjectsWithTag("Cub");//for speed bonus
				foreach(GameObject cubObj in cub)
				{
				cubObj.GetComponent<Lionfollow>().speed=6;
				}
				
			}
			else
			{
				// Walking regains 1 per frame and standing still 2; the bar can go 1 above 2000
				// before the check stops it.
				if(animpower<2000)
				{
					animpower=animpower+1;
				powershow.size=animpower/2000;
				}
				foreach(GameObject cubObj in GameObject.FindGameObjectsWithTag("Cub"))
				{
				cubObj.GetComponent<Lionfollow>().speed=3;
				}
			walkAnim();
			}
		}
		else if (attackPressed) {
			animation.Play ("dino_attack");
		}
		else {
			if(animpower<2000)
			{
				animpower=animpower+2;
			powershow.size=animpower/2000;
			}
			animation.Play ("dino_idle");//character idle script
			animation["dino_idle"].speed=0.9f;//idle speed
						}
	
	}
	
	
	//function walking character
	public void walkAnim()
	{
				animation.Play("dino_walk");
	}
	
	
	//everyupdate these function calls
	void Update()
	{
		
Walkanim();//running function call
				if (Input.GetKeyDown (KeyCode.A)) {
						attackPressed = true;
						animCheck = false;
				
		}
				if (Input.GetKeyUp (KeyCode.A)) {
			attackPressed=false;
				
		}
		// Each frame takes 5 from the 250 chunk, so one chunk lasts 50 frames and adds up to 1000
		// food.
		if(meatEating && meatEater>0)
		{
			meatEater=meatEater-5;//eating meat
			meatEatbar.size=meatEater/250;//meat eating one time bar
			if(meater<5000)
			{
			meater=meater+20;//food fill up on meat bar
			}
			meatbar.size=meater/5000;
		}
		
		
		// An empty chunk destroys the meat last touched and refills the chunk for the next piece
		// of meat.
		if(meatEater<=0)
		{
			Destroy(meatFinish);
			meatEater=250;
			meatEatbar.size=meatEater/250;
			meatEating=false;
			meatButton.SetActive(false);

			// The howl plays only when the saved soundvalue is exactly 1; stopSound ends it 6
			// seconds later.
			int sound=PlayerPrefs.GetInt("soundvalue");
			if(sound==1)
			{
				GameObject soundmaster;
				soundmaster=GameObject.Find("soundMaster");
				BGSound bgsound=soundmaster.GetComponent<BGSound>();
				bgsound.wolfHowling();
				StartCoroutine("stopSound");
			}
		}
		
		// Regeneration needs food above 0 and no enemy contact in this frame, since enemy contact
		// clears increaseHealth.
		if (increaseHealth && animaHealth < 10000 && meater>0) {
			//unit can increase health
			animaHealth=animaHealth+5;
						healer.size=animaHealth/10000;
		}
		// Food drops 0.7 per frame, so a full 5000 empties in about 7143 frames; after that health
		// drops 2 per frame until it reaches 0.
		if(meater>0)
		{
		meater=meater-.7f;//food meter normal eating
			meatbar.size=meater/5000;
		}
		else if(animaHealth>0)
		{
		animaHealth=animaHealth-2;//if food is 0 then units health will decrease
			healer.size=animaHealth/10000;
		}
		else
		{
		//gameOver
		reStart();
		}
		
		
		
		if (animpower < 0) {
			//Character cant run
			btnrun = false;
			i=0;
		}
	}//update end
	
	
	

	
	
	
	
	IEnumerator stopSound()
	{
		yield return new WaitForSeconds(6);
		GameObject soundmaster;
		soundmaster=GameObject.Find("soundMaster");
		BGSound bgsound=soundmaster.GetComponent<BGSound>();
		bgsound.wolfHowlingStop();
		
	}
	
	
	//running button pressed
	public void runButton()
	{
		// Toggle: odd presses start running, even presses stop it, and i goes back to 0.
		i=i+1;
		
		if (i>1)
		{
			
			i=0;
			btnrun=false;
		}
		else
		{
			btnrun=true;
			
		}
		
	}
	
	//character is attacking
	public void onAttackPress()
	{
			// Turns the follow camera by 3 degrees per frame only in main camera view; cameraOff
			// clears it 5 seconds later.
			if(camIndex==0)
		{
		GameObject maincamObject;
		maincamObject=GameObject.Find("Main Camera");
		smoothcameracshar sm=maincamObject.GetComponent<smoothcameracshar>();
		sm.adRot=3;
		}
		
		StartCoroutine("cameraOff");
		
		
		// Ignores presses during an attack; attackPress re-enables movement after 1.5 seconds.
		if(!attackPressed)
		{
				attackPressed = true;
				animCheck = false;
				StartCoroutine("attackPress");
		}
		
		
	}
	
	//no playing any key
	public void onAttackLift()
	{
	}
	
	//back of camera to standard direction
	IEnumerator cameraOff()
	{
		yield return new WaitForSeconds(5);
		if(camIndex==0 && !attackPressed)
		{
		GameObject maincamObject;
		maincamObject=GameObject.Find("Main Camera");
		smoothcameracshar sm=maincamObject.GetComponent<smoothcameracshar>();
		sm.adRot=0;
		}
	}
	
	
		//character attack function
		IEnumerator attackPress()
		{
				yield return new WaitForSeconds(1.5f);
				attackPressed = false;
			
				animCheck = true;
		}
	
	public void OnStealthModePress()
	{
		// Three uses per game; the button stays disabled for the 10 seconds the mode is on.
		if(StealthmodeCount>0)
		{
		StealthmodeCount--;
		stealthcountText.text=StealthmodeCount.ToString();
		stealthMode=true;
		stealthArea.SetActive(true);
		stealth.GetComponent<Button>().interactable=false;
		StartCoroutine("stealthMOdeOff");
		}
		
	}
	
	IEnumerator stealthMOdeOff()
	{
		yield return new WaitForSeconds(10);
		stealthMode=false;
		stealthArea.SetActive(false);
		stealth.GetComponent<Button>().interactable=true;
	}
	//eating functions
	public void meatPressed()
	{
		meatEating=true;
	}
	
	public void meatLifted()
	{
		meatEating=false;
		
	}
	
	
		
	
	void OnCollisionEnter(Collision col)
		{
				/*
				*Finish Script_Meat
				*/			
		if(col.gameObject.tag=="Finish")
			{
				meatButton.SetActive(true);
				increaseHealth=true;
			}	
		
	}//EndCollide
	
	
void OnCollisionExit(Collision col)
		{
				/*
				*Finish Script_Meat
				*/			
		if(col.gameObject.tag=="Finish")
			{
			meatButton.SetActive(false);
			}
		// Set for any contact that ends, which lets regeneration resume once an enemy is no longer
		// touching.
		increaseHealth=true;
		}//EndCollide
	
	
	void OnCollisionStay(Collision col)
	{
		/*
				*Finish Script_Meat
				*/			
		if(col.gameObject.tag=="Finish")
		{
			meatFinish=col.gameObject;
			meatButton.SetActive(true);
			increaseHealth=true;
		}
		
		// Water drains 50 per physics step while touching, much faster than any enemy.
		if(col.gameObject.tag=="Water")
		{
			print("water is thereoooo");
			if(animaHealth>0)
			{
				print("water is there");
				animaHealth=animaHealth-50;
						healer.size=animaHealth/10000;
			}
			
		}
		
		// Goes below 0 only when a hit lands while health is still positive.
		if(animaHealth<0)
		{
			reStart();
		}
		
		
		/*
		*Enemy Script_Poison Tooth
		*/
	if(col.gameObject.tag=="Dino" && !stealthMode)
		{
				increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-10;
						healer.size=animaHealth/10000;
			
			}
		print("attacked..by enemy" + animaHealth);
		}
		
		//*Enemy Script_Lion
		if(col.gameObject.tag=="Lion" && !stealthMode)
		{
			increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-10;
						healer.size=animaHealth/10000;
			
			}
		print("attacked..by enemy" + animaHealth);
		}
		
		//*Enemy Script_Bear
		if(col.gameObject.tag=="Bear" && !stealthMode)
		{
			increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-5;
						healer.size=animaHealth/10000;
			
			}
		print("attacked..by enemy" + animaHealth);
		}
		
		//*Enemy Script_Werewolf
		if(col.gameObject.tag=="Werewolf" && !stealthMode)
		{
			increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-10;
						healer.size=animaHealth/10000;
			
			}
		print("attacked..by enemy" + animaHealth);
		}
		
		//*Enemy Script_Rhino
		if(col.gameObject.tag=="Rhino" && !stealthMode)
		{
			increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-7;
						healer.size=animaHealth/10000;
			
			}
		print("attacked..by enemy" + animaHealth);
		}
		//*Enemy Script_Deer
		if(col.gameObject.tag=="Deer" && !stealthMode)
		{
				increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-5;
						healer.size=animaHealth/10000;
			
			}
		}
		//*Enemy Script_Fox
		if(col.gameObject.tag=="Fox" && !stealthMode)
		{
				increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-5;
						healer.size=animaHealth/10000;
			
			}
		}
		//*Enemy Script_Zebra
		if(col.gameObject.tag=="Zebra" && !stealthMode)
		{
				increaseHealth=false;
			if(animaHealth>0)
			{
			animaHealth=animaHealth-5;
						healer.size=animaHealth/10000;
			
			}
		}
		
} //OnCollisionStay
	
	

	//restart
	public void reStart()
	{
		Application.LoadLevel("Loading");
	}	//camera new moving
	
	public void CameraClick()
	{
		camIndex=camIndex+1;
		// Cycles 0 main, 1 close, then back to 0; attackcam is always off here.
		if(camIndex>=2)
		{
			camIndex=0;
			closecam.SetActive(false);
			maincam.SetActive(true);
			attackcam.SetActive(false);
		}
		else if(camIndex==1)
		{
			closecam.SetActive(true);
			maincam.SetActive(false);
			attackcam.SetActive(false);
		}
		else
		{
			closecam.SetActive(false);
			maincam.SetActive(true);
			attackcam.SetActive(false);
		}
		
	} 
	//camera end



}//end class PlayerWalk
