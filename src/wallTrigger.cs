using UnityEngine;

public class wallTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Each entry costs the Player-tagged object 50 health. Staying inside costs nothing more.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			GameObject obj = GameObject.FindWithTag("Player");
			PlayerWalk player = obj.GetComponent<PlayerWalk>();
			player.animaHealth -= 50f;
		}
	}
}
