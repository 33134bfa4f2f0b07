/*
 * Moves the player paddle by the first touch's vertical drag, scaled by playerSpeed times 0.01,
 * only while play runs, and clamps its y to ±4.1.
 */
using System;
using UnityEngine;

[Serializable]
public class playerScript : MonoBehaviour
{
	public int playerSpeed;

	public static float playerY;

	public void Update()
	{
		if (!ballScript.ballMove)
		{
			return;
		}
		float amtToMove = 0;
		if (Input.touchCount > 0)
		{
			amtToMove = playerSpeed * Input.GetTouch(0).deltaPosition.y * 0.01f;
		}
		// Translate works in local space, so the paddle moves along its own z axis.
		transform.Translate(new Vector3(0,0,amtToMove));
		playerY = transform.position.y;
		if (transform.position.y > 4.1f)
		{
			Vector3 position = transform.position;
			position.y = 4.1f;
			transform.position = position;
		}
		else if (transform.position.y < -4.1f)
		{
			Vector3 position = transform.position;
			position.y = -4.1f;
			transform.position = position;
		}
	}
}
