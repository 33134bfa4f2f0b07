/*
 * A left mouse press starts play with a random direction, then disables this object so it fires
 * only once.
 */
using System;
using UnityEngine;

[Serializable]
public class clickScript : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetKeyDown("mouse 0"))
		{
			ballScript.ballMove = true;
			BallMove.randomStampXY();
			gameObject.active = false;
		}
	}
}
