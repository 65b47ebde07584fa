/*
 * Moves a fox slowly forward while idle; once a Player-tagged collider enters its trigger, it runs
 * faster, follows anim's position and turns toward a rotation that rotationChange nudges. Entering
 * and leaving the trigger also set animCheck on the FoxWalk component of anim. rotationChange
 * reads FoxWalk's target quaternion, so anim must hold a FoxWalk.
 */
using UnityEngine;

public class Foxrun : MonoBehaviour
{


    public bool run;
    public GameObject minimapImage3;
    Quaternion temp2;
    Transform target;
    private Transform _myTransform;
    float damping = 6f;
    public GameObject anim;
    // Use this for initialization
    void Awake()
    {
        _myTransform = transform;
    }

    void Start()
    {
        // With int arguments, Random.Range returns an int from 1 to 179, which gives a random
        // starting heading.
        float abc = Random.Range(1, 180);
        transform.Rotate(0, abc, 0);
       
        run = false;
    }
    public void rotationChange()
    {
        FoxWalk fox;
        fox = anim.GetComponent<FoxWalk>();
        Quaternion target = fox.target;
        temp2 = transform.rotation;

        // Moves the raw y component of the quaternion, not an angle, 0.02 toward FoxWalk's
        // target; Update slerps toward temp2 while running.
        if (target.y < temp2.y)
        {
            temp2.y = temp2.y - 0.02f;
            transform.rotation = temp2;

        }
        else if (target.y >= temp2.y)
        {
            temp2.y = temp2.y + 0.02f;
            transform.rotation = temp2;

        }


    }
    void Update()
    {
        if (run)
        {
            transform.Translate(Vector3.forward * Time.deltaTime * 5.5f);
            _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, temp2, Time.deltaTime * damping);
            // Each running frame ends with the fox placed at anim's position.
            _myTransform.position = anim.transform.position;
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
          FoxWalk fox;
          fox = anim.GetComponent<FoxWalk>();
          fox.animCheck = true;
            run = true;
        }
    }

    void OnTriggerExit(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {
            FoxWalk fox;
            fox = anim.GetComponent<FoxWalk>();
            fox.animCheck = false;
            run = false;
        }
    }

    /// <summary>
    /// Removes the minimap marker together with the fox.
    /// </summary>
    public void objectDestroy()
    {
        Destroy(minimapImage3);
       
        Destroy(this.gameObject);
    }
}
