/*
 * Handles a dino's animation, health and contact with the Player, steering its Dinorun partner
 * through the run and stop flags. Touching the Player halts Dinorun and plays the attack clip.
 * Each contact step while attackPressed is set takes 10 of the 7000 health; leaving contact sets
 * Dinorun chasing again with the walk clip. At zero health the Manager found by name gets index 8
 * with the dino's pose before Dinorun.objectDestroy removes it; Water destroys it directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class DinoWalk : MonoBehaviour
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
        animaHealth = 7000;
        healer.size = animaHealth / 7000;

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




        // animCheck is tested first, so the attack clip plays only when animCheck is false, which
        // OnCollisionStay ensures by clearing it.
        if (animCheck == true) // if player is near by and dino is moving
        {
            animation.Play("dino_walk");
        }

        else if (animAttack == true)  // dino attacking to player
        {
            animation.Play("dino_attack");
            
        }
        else       // dino moving
        {
            animation.Play("dino_walk");
        }

    }

    void animalHelthMeter()
    {
        if (animaHealth <= 0)
        {
            GameObject manObj = GameObject.Find("Manage");
            Manager manager = manObj.GetComponent<Manager>();
            manager.InstanceDieAnim(8, transform.position, transform.rotation);

            Dinorun dino = animMain.GetComponent<Dinorun>();
            
            dino.objectDestroy();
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

            Dinorun dino = animMain.GetComponent<Dinorun>();
            dino.run = false;
            // With run cleared, stop makes Dinorun's Update leave the position unchanged.
            dino.stop = true;

            animAttack = true;

            animCheck = false;
            GameObject player = GameObject.Find("Animal");
            PlayerWalk animal = player.GetComponent<PlayerWalk>();
            bool attackPress = animal.attackPressed;
            // At 10 per step, 7000 health lasts 700 contact steps; the bar is health over 7000,
            // e.g. 6990 gives about 0.9986.
            if (attackPress == true && animaHealth > 0)
            {
                animaHealth -= 10;
                healer.size = animaHealth / 7000;
                animalHelthMeter();
            }

        }

        if (col.gameObject.tag == "Water")
        {
            Dinorun dino = animMain.GetComponent<Dinorun>();
            dino.objectDestroy();
        }



    }

    void OnCollisionExit(Collision col)
    {
        if (col.gameObject.tag == "Player")  // player leave the collide area
        {
            Dinorun dino = animMain.GetComponent<Dinorun>();
            // run makes Dinorun move toward the target Transform it stored when the Player entered
            // its trigger.
            dino.run = true;
            dino.stop = false;
            animAttack = false;
            animCheck = true;

        }

    }

}
