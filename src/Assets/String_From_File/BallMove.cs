/*
 * Holds the ball's direction as static values shared by every script. randomStampXY picks a random
 * diagonal, bounceWall flips the vertical part, and bouncePlayer sends the ball back from a
 * paddle.
 */
using System;
using UnityEngine;

[Serializable]
public class BallMove : MonoBehaviour
{
	public static float ballStampX;

	public static float ballStampY;

	public static void randomStampXY()
	{
		// X gets 0.10 to 0.99 with a random sign, and Y takes the rest so that |X|+|Y| is 1. For
		// example, X=-0.3 gives Y=-0.7 before Y gets its own random sign.
		ballStampX = UnityEngine.Random.Range(10,100);
		ballStampX /= 100;
		int coinFlip = UnityEngine.Random.Range(0,2);
		if (coinFlip < 1)
		{
			ballStampX *= -1;
		}
		if (ballStampX >= 0)
		{
			ballStampY = 1 - ballStampX;
		}
		else
		{
			ballStampY = -1 - ballStampX;
		}
		coinFlip = UnityEngine.Random.Range(0,2);
		if (coinFlip < 1)
		{
			ballStampY *= -1;
		}
	}

	public static void bounceWall()
	{
		ballStampY *= -1;
	}

	public static void bouncePlayer()
	{
		// A ball moving right only has X reversed and keeps Y. A ball moving left gets a fresh
		// rightward X and a recomputed Y with a random sign.
		if (ballStampX >= 0)
		{
			ballStampX *= -1;
			return;
		}
		ballStampX = UnityEngine.Random.Range(10,100);
		ballStampX /= 100;
		if (ballStampX >= 0)
		{
			ballStampY = 1 - ballStampX;
		}
		else
		{
			ballStampY = -1 - ballStampX;
		}
		int coinFlip = UnityEngine.Random.Range(0,2);
		if (coinFlip < 1)
		{
			ballStampY *= -1;
		}
	}
}
