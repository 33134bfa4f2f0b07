/*
 * Moves the ball each frame along BallMove's shared direction while ballMove is set, and publishes
 * its position for the enemy paddle. Speed grows every frame up to maxSpeed. Leaving the field
 * scores a point, resets the ball and the enemy speed, and picks a new direction. Trigger hits
 * bounce the ball off walls and paddles.
 */
using System;
using UnityEngine;

[Serializable]
public class ballScript : MonoBehaviour
{
	public static bool ballMove;

	public AudioClip hitSound;

	private float ballSpeed;

	public float ballStartSpeed;

	public float maxSpeed;

	public float ballStampX;

	public float ballStampY;

	public float outerBound;

	private int randomInt;

	public float ballMoveFactor;

	public static float ballY;

	public static float ballX;

	public void Start()
	{
		ballSpeed = ballStartSpeed;
	}

	public void Update()
	{
		if (ballMove)
		{
			ballDirection();
			ballY = transform.position.y;
			ballX = transform.position.x;
			// Speed grows by ballMoveFactor per frame, not per second. A speed of 4 with a factor
			// of 0.01 becomes 4.04 on the next frame.
			ballSpeed += ballSpeed * ballMoveFactor;
			if (ballSpeed > maxSpeed)
			{
				ballSpeed = maxSpeed;
			}
		}
	}

	public void ballDirection()
	{
		float distance = ballSpeed * Time.deltaTime;
		transform.position += new Vector3(BallMove.ballStampX,BallMove.ballStampY,0) * distance;
		// Past the right edge the player scores; past the left edge the computer scores.
		if (transform.position.x > outerBound)
		{
			Vector3 position = transform.position;
			position.x = 0;
			position.y = 0;
			transform.position = position;
			ballSpeed = ballStartSpeed;
			enemyScript.currentMoveSpeed = enemyScript.moveStartSpeed;
			points.playerPoints++;
			BallMove.randomStampXY();
		}
		if (transform.position.x < outerBound * -1)
		{
			Vector3 position = transform.position;
			position.x = 0;
			position.y = 0;
			transform.position = position;
			ballSpeed = ballStartSpeed;
			enemyScript.currentMoveSpeed = enemyScript.moveStartSpeed;
			points.enemyPoints++;
			BallMove.randomStampXY();
		}
		// Leaving the field vertically resets the ball without awarding a point.
		if (transform.position.y < -7 || transform.position.y > 7)
		{
			Vector3 position = transform.position;
			position.x = 0;
			position.y = 0;
			transform.position = position;
			ballSpeed = ballStartSpeed;
			enemyScript.currentMoveSpeed = enemyScript.moveStartSpeed;
			BallMove.randomStampXY();
		}
	}

	public void OnTriggerEnter(Collider otherObject)
	{
		// The sound plays on every trigger, whatever its tag.
		GetComponent<AudioSource>().PlayOneShot(hitSound);
		if (otherObject.gameObject.tag == "wallUp")
		{
			BallMove.bounceWall();
		}
		if (otherObject.gameObject.tag == "wallDown")
		{
			BallMove.bounceWall();
		}
		if (otherObject.gameObject.tag == "playerRocket")
		{
			BallMove.bouncePlayer();
		}
		if (otherObject.gameObject.tag == "enemyRocket")
		{
			BallMove.bouncePlayer();
		}
	}
}
