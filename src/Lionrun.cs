/*
 * Moves a lion slowly forward until a Player-tagged collider enters its trigger, then moves it
 * toward that collider at one unit per second while slerping its rotation to face it. Leaving the
 * trigger returns it to wandering, and both events set animCheck on the LionWalk component of
 * anim. When stop is true and the lion is not running, it holds still.
 */
using UnityEngine;

public class Lionrun : MonoBehaviour
{


    public bool run;
    public Transform target;
    private Transform _myTransform;
    float damping=6f;
    public GameObject anim;
    public GameObject minimapImage3;
    public bool stop;
    // Use this for initialization
    void Awake()
    {
        _myTransform = transform;
    }
    void Start()
    {
        
        run =false;
        stop = false;
        float abc = Random.Range(1, 180);
        transform.Rotate(0, abc, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (run)
        {
           transform.position = Vector3.MoveTowards (transform.position,target.transform.position,Time.deltaTime);
        	Quaternion rotation = Quaternion.LookRotation(target.position - _myTransform.position);
        	// The turn factor Time.deltaTime / 5 * damping is 1.2 times deltaTime, for example
        	// 0.02 per frame at 60 fps.
        	_myTransform.rotation = Quaternion.Slerp(_myTransform.rotation,rotation, Time.deltaTime / 5 * damping);

        }
        else if(stop)
        {
            transform.Translate(Vector3.zero);
        }
        else
        {
            transform.Translate(Vector3.forward * Time.deltaTime);

        }

    }

    void OnTriggerEnter(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {
            target = sphere.gameObject.transform;
            LionWalk lion;
            lion = anim.GetComponent<LionWalk>();
            lion.animCheck = true;
            run = true;
        }
    }

    void OnTriggerExit(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {
            LionWalk lion;
            lion = anim.GetComponent<LionWalk>();
            lion.animCheck = false;
            run = false;
        }
    }

    public void objectDestroy()
    {
        Destroy(minimapImage3);
        Destroy(this.gameObject);
    }
}
