/*
 * Keeps the camera over its target by copying the target's x and z after each frame's movement,
 * while keeping its own height.
 */
using UnityEngine;

public class mapCameraFollow : MonoBehaviour
{
	public Transform target;

	// Use this for initialization
	void Start()
	{

	}
	
	void LateUpdate()
	{
		float y = transform.position.y;
		transform.position = new Vector3(target.position.x, y, target.position.z);
	}
}
