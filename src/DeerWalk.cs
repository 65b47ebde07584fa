/*
 * Drives a deer's animation and health: Deerrun's trigger sets animCheck to pick the run or walk
 * clip. Each physics step of contact with the Player while the player's attackPressed flag is set
 * takes 10 health and shrinks the Scrollbar. At zero health it calls Deerrun.objectDestroy and
 * asks the Manager found by name for a death animation; touching Water destroys it without one.
 * The target field carries the player's rotation over to Deerrun.rotationChange.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeerWalk : MonoBehaviour
{

    public bool animCheck;
    public float animaHealth;
    public Scrollbar healer;
    public GameObject animMain;
    public Quaternion target;

    // Use this for initialization
    void Start()
    {
        healer = healer.GetComponent<Scrollbar>();
        
        animCheck = false; // ani checking
        // Health and bar use the same 1000 scale, so the bar starts at size 1 and 990 health gives
        // 0.99.
        animaHealth = 1000;
        healer.size = animaHealth / 1000;

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 animaH = transform.position;

        // Any height above 11 is pulled down to 10; for example, y 11.4 becomes 10.
        if (animaH.y > 11) 
        {
            animaH.y = 10;
            transform.position = animaH;
        }



        if (animCheck == true)   // if player is near by, running the animation
        {
            animation.Play("stag_run");
            animation["stag_run"].speed = 1.3f;
        }


        else   // if not, the deer animation walking
        {
            animation.Play("stag_walk");
        }

    }



    void animalHelthMeter()
    {
        if (animaHealth <= 0)
        {
            Deerrun deer = animMain.GetComponent<Deerrun>();
            deer.objectDestroy();


            GameObject manObj = GameObject.Find("Manage");
            Manager manager = manObj.GetComponent<Manager>();
            manager.InstanceDieAnim(0, transform.position, transform.rotation);




        }
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            target = col.gameObject.transform.rotation;
            Deerrun deer = animMain.GetComponent<Deerrun>();
            deer.rotationChange();

        }
    }

    void OnCollisionStay(Collision col)
    {

        if (col.gameObject.tag == "Player")
        {
            GameObject player = GameObject.Find("Animal");
            PlayerWalk animal = player.GetComponent<PlayerWalk>();
            bool attackPress = animal.attackPressed;
            // Stored before rotationChange is called, because that method reads this field through
            // GetComponent.
            target = col.gameObject.transform.rotation;
            Deerrun deer = animMain.GetComponent<Deerrun>();
            deer.rotationChange();
            // The health test stops decrements once it reaches 0; from 1000 it takes 100 contact
            // steps with attack held to get there.
            if (attackPress == true && animaHealth > 0)
            {
                animaHealth -= 10;
                healer.size = animaHealth / 1000;
                animalHelthMeter();
            }




        }

        if (col.gameObject.tag == "Water")
        {
            Deerrun deer = animMain.GetComponent<Deerrun>();
            deer.objectDestroy();
        }




    }



}
