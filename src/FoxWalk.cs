/*
 * Plays a fox's run or walk clip from animCheck and tracks its 600 health on a Scrollbar, sharing
 * its run flag with Foxrun. Contact with the Player clears Foxrun.run and animCheck, and every
 * contact step while the player's attackPressed is set costs 10 health; leaving contact sets both
 * again. At zero health the Manager found by name gets index 3 with the fox's pose before
 * Foxrun.objectDestroy is called, and Water calls objectDestroy alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoxWalk : MonoBehaviour
{

    public bool animCheck;
    public float animaHealth;
    public Scrollbar healer;
    private bool animAttack;
    public GameObject animMain;
    public Quaternion target;

    // Use this for initialization
    void Start()
    {
        healer = healer.GetComponent<Scrollbar>();
        
        animCheck = false; // ani checking
        // Bar size is health over 600, so full health is 1 and 590 is about 0.983.
        animaHealth = 600;
        healer.size = animaHealth / 600;

    }

    // Update is called once per frame
    void Update()
    {

        Vector3 animaH = transform.position;

        if (animaH.y > 11)
        {
            animaH.y = 10;
            transform.position = animaH;
        }

        if (animCheck == true)  // if player is near by. then running.
        {
            animation.Play("fox_run");

        }
        else       // if not in the boundary, then walking
        {
            animation.Play("fox_walk");
        }

    }

    void animalHelthMeter()
    {
        if (animaHealth <= 0)
        {
            
            GameObject manObj = GameObject.Find("Manage");
            Manager manager = manObj.GetComponent<Manager>();
            manager.InstanceDieAnim(3, transform.position, transform.rotation);


            Foxrun fox = animMain.GetComponent<Foxrun>();
            
            fox.objectDestroy();

        }

    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.tag == "Player")
        {
            // Stores the rotation of the object named Animal, found by name, rather than that of
            // the collider itself.
            target = GameObject.Find("Animal").transform.rotation;
            Foxrun fox = animMain.GetComponent<Foxrun>();
           
            
            
           
        }
       

    }

    void OnCollisionStay(Collision col)
    {

        if(col.gameObject.tag == "Player")
        {
            Foxrun fox = animMain.GetComponent<Foxrun>();
            
            fox.run = false;
            
            animAttack = true;
            
            // Clearing animCheck switches Update to fox_walk while contact lasts.
            animCheck = false;
            GameObject player = GameObject.Find("Animal");
            PlayerWalk animal = player.GetComponent<PlayerWalk>();
            bool attackPress = animal.attackPressed;
            // 600 health takes 60 contact steps with attack held; the > 0 test stops further hits
            // once it reaches 0.
            if (attackPress == true && animaHealth > 0)
            {
                animaHealth -= 10;
                healer.size = animaHealth / 600;
                animalHelthMeter();
            }

        }

        if (col.gameObject.tag == "Water")
        {
            Foxrun fox = animMain.GetComponent<Foxrun>();
            fox.objectDestroy();
        }



    }

    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "Player")  // player leave the boundary
        {
            Foxrun fox = animMain.GetComponent<Foxrun>();


            fox.run = true;
            
            animAttack = false;


            // After contact ends, animCheck selects fox_run again.
            animCheck = true;
            


        }

    }

}
