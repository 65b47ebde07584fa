/*
 * Handles a lion's animation and 5000 health and switches its Lionrun partner between running and
 * stopping as the Player touches it. During contact Lionrun.run is cleared and stop set, and the
 * lion_attack clip plays. Each contact step while attackPressed is set costs 10 health and shrinks
 * the Scrollbar; when contact ends run is set again and lion_walk plays. At zero health the
 * Manager found by name gets index 6 with the lion's pose, then Lionrun.objectDestroy is called;
 * Water calls objectDestroy alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class LionWalk : MonoBehaviour
{

    public bool animCheck;
    public float animaHealth;
    public Scrollbar healer;
    private bool animAttack;
    public GameObject animMain;

    // Use this for initialization
    void Start()
    {
        healer = healer.GetComponent<Scrollbar>();
       
        animCheck = false; // ani checking
        animAttack = false;
        animaHealth = 5000;
        // The bar uses the same 5000 scale, so it starts at 1 and 4990 gives 0.998.
        healer.size = animaHealth / 5000;

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 animaH = transform.position;

        // Any height above 11 is reset to 10, e.g. 12 becomes 10.
        if (animaH.y > 11)
        {
            animaH.y = 10;
            transform.position = animaH;
        }




        // Both animCheck and the fallback play lion_walk; the attack clip needs animCheck false
        // and animAttack true, the state OnCollisionStay sets.
        if (animCheck == true)
        {
            animation.Play("lion_walk");
        }

        else if (animAttack == true)
        {
            animation.Play("lion_attack");
        }
        else       // no player
        {
            animation.Play("lion_walk");
        }

    }

    void animalHelthMeter()
    {
        if (animaHealth <= 0)
        {
            
            GameObject manObj = GameObject.Find("Manage");
            Manager manager = manObj.GetComponent<Manager>();
          
            manager.InstanceDieAnim(6, transform.position, transform.rotation);


            Lionrun lion = animMain.GetComponent<Lionrun>();
           
            lion.objectDestroy();
        }

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {


        }


    }

    void OnCollisionStay(Collision col)
    {

        if (col.gameObject.tag == "Player")
        {
            Lionrun lion = animMain.GetComponent<Lionrun>();
            lion.run = false;
            lion.stop = true;

            animAttack = true;
            
            animCheck = false;
            GameObject player = GameObject.Find("Animal");
            PlayerWalk animal = player.GetComponent<PlayerWalk>();
            bool attackPress = animal.attackPressed;
            // 5000 health takes 500 contact steps with attack held; the > 0 test stops further
            // hits once it reaches 0.
            if (attackPress == true && animaHealth > 0)
            {
                animaHealth -= 10;
                healer.size = animaHealth / 5000;
                animalHelthMeter();
            }

        }

        if (col.gameObject.tag == "Water")
        {
            Lionrun lion = animMain.GetComponent<Lionrun>();
            lion.objectDestroy();
        }



    }

    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            Lionrun lion = animMain.GetComponent<Lionrun>();
            lion.run = true;
            lion.stop = false;
            animAttack = false;

            // Setting animCheck back to true means the walk clip is chosen even though animAttack
            // is already cleared.
            animCheck = true;
            

        }

    }

}
