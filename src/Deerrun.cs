/*
 * Moves the deer body. It starts on a random heading and walks slowly forward. Once the Player
 * enters its trigger it runs faster and turns toward temp2, the rotation that rotationChange
 * nudges using the player rotation DeerWalk stores. Entering and leaving the trigger flip both its
 * own run flag and DeerWalk.animCheck, so movement and clip change together.
 */
using System;
using UnityEngine;

public class Deerrun : MonoBehaviour
{

    public bool run;
    public GameObject minimapImage3;
    private Quaternion temp2;
    Transform _myTransform;
    public GameObject anim;
    float damping = 6;

    void Awake()
    {

        // The cached transform is used for the rotation and position writes in Update.
        _myTransform = transform;

    }


    // Use this for initialization
    void Start()
    {
        // With integer arguments Range excludes the maximum, so the heading is a whole number of
        // degrees from 1 to 179.
        float f = UnityEngine.Random.Range(1, 180);
        transform.Rotate(0, f, 0);
        run = false;

    }

    public void rotationChange()   // animal's rotation change when sec animation hit with player
    {
        DeerWalk deer = anim.GetComponent<DeerWalk>();
        Quaternion target = deer.target;

        temp2 = transform.rotation;

        // Only the y components are compared; each call moves temp2.y 0.02 toward target, e.g.
        // 0.30 against 0.50 becomes 0.32.
        if (target.y < temp2.y)
        {
            temp2.y -= 0.02f;
            transform.rotation = temp2;
        }

        else if (target.y >= temp2.y)
        {
            temp2.y += 0.02f;
            transform.rotation = temp2;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (run == true)    // running away from the player has been crossing the sphere collider
        {
            transform.Translate(Vector3.forward * Time.deltaTime * 5.5f);
            _myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, temp2, Time.deltaTime * damping);
            // After translating and turning, the position is set to that of the anim object.
            _myTransform.position = anim.transform.position;
        }

        else             // walking with random directions
        {
            transform.Translate(Vector3.forward * Time.deltaTime);
        }

    }

    void OnTriggerEnter(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {

            DeerWalk deer = anim.GetComponent<DeerWalk>();
            deer.animCheck = true;
            run = true;
        }


    }

    void OnTriggerExit(Collider sphere)
    {
        if (sphere.gameObject.tag == "Player")
        {
            DeerWalk deer = anim.GetComponent<DeerWalk>();
            deer.animCheck = false;
            run = false;
        }

    }

    public void objectDestroy()
    {
        Destroy(minimapImage3);
        Destroy(this.gameObject);

    }

}
