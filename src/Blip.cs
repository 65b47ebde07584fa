using UnityEngine;

/// <summary>
/// An animal's marker on the minimap "map". The minimap camera stays over the player, so the
/// marker sits at its animal's x/z offset from "Animal".
/// </summary>
public class Blip : MonoBehaviour {
	public Transform target;

	void LateUpdate () {
		Vector3 player = GameObject.Find("Animal").transform.position;
		transform.localPosition = new Vector3(target.position.x - player.x, target.position.z - player.z, 0);
	}
}
