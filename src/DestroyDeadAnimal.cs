using UnityEngine;
using System.Collections;

public class DestroyDeadAnimal : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        StartCoroutine("destroyDied");
    }
    // Update is called once per frame
    void Update()
    {
    }


    void destroyAnimal()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Removes the object twenty seconds after Start, with no other condition.
    /// </summary>
    IEnumerator destroyDied()
    {
        yield return new WaitForSeconds(20f);
        Destroy(this.gameObject);

    }

}
