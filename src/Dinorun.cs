using System;
using UnityEngine;

public class Dinorun : MonoBehaviour
{

    public bool run;

    public Transform target;
    Transform _myTransform;
    public GameObject anim;
    public GameObject minimapImage3;
    public bool stop = false;
    float damping = 6;

    void Awake()
    {

        _myTransform = transform;

    }


    // Use this for initialization
    void Start()
    {
        run = false;
        stop = false;
        // The heading is a whole degree from 1 to 179.
        float f = UnityEngine.Random.Range(1, 180);
        transform.Rotate(0, f, 0);
        


    }

    // Update is called once per frame
    void Update()
    {

        // run is tested before stop, so setting run on its own overrides an attack stop.
        if (run == true)     // player is in the boundary of the dino and dino is running to player
        {
            // MoveTowards at 1 unit per second never overshoots the player.
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime);
            Quaternion rotation = Quaternion.LookRotation(target.position - _myTransform.position);

            // The turn factor is 1.2 × deltaTime, about 0.02 per frame at 60 fps, so turning lags
            // behind the movement.
            _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation, Time.deltaTime / 5.0f * damping);
        }

        else if (stop == true)   // when dino is attacking to player then stop
        {

            transform.Translate(new Vector3(0f, 0f, 0f));
        }
            
        else                     // dino moving here and there
        {
            transform.Translate(Vector3.forward * Time.deltaTime);
        }

    }
   
    void OnTriggerEnter(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {
            // target is assigned only here, and the chase in Update reads it. run must not become
            // true before a player has entered.
            target = sphere.gameObject.transform;
            DinoWalk dino = anim.GetComponent<DinoWalk>();
            dino.animCheck = true;
            run = true;
        }


    }

    void OnTriggerExit(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {
            DinoWalk dino = anim.GetComponent<DinoWalk>();
            dino.animCheck = false;
            run = false;
        }

    }

    public void objectDestroy()
    {
        Destroy(minimapImage3);
        Destroy(this.gameObject);

    }


}
