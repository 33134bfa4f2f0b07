/*
 * Drives the computer paddle. Once the ball passes pointToMove on x and reactTime has elapsed, the
 * paddle chases the ball's y; otherwise it drifts back toward the center. Its speed is static so
 * ballScript can reset it after each point, and its y is clamped to ±4.1.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyScript : MonoBehaviour
{
	public float StartSpeed;

	public static float moveStartSpeed;

	public float offset;

	public float maxMoveSpeed;

	public float factorToMove;

	public int pointToMove;

	public float reactTime;

	private float currentReactTime;

	public static float currentMoveSpeed;

	private bool moveWithBall;

	private float amtToMove;

	public float t;

	public void Start()
	{
		moveStartSpeed = StartSpeed;
		currentMoveSpeed = moveStartSpeed;
	}

	public void Update()
	{
		if (ballScript.ballMove)
		{
			calculateAmount();
			// amtToMove arrives positive, meaning up. It is flipped to move down only when the
			// paddle is above the ball's y plus offset.
			if (transform.position.y > ballScript.ballY + offset && moveWithBall)
			{
				amtToMove *= -1;
			}
			else if (!moveWithBall)
			{
				// When returning home, the paddle stops within 0.5 of center and otherwise moves
				// toward 0 at StartSpeed.
				if (transform.position.y != 0)
				{
					if (Mathf.Abs(transform.position.y) < 0.5f)
					{
						amtToMove = 0;
					}
					else
					{
						amtToMove = transform.position.y <= 0 ? StartSpeed : StartSpeed * -1;
					}
				}
			}
			transform.position += Vector3.up * amtToMove * Time.deltaTime;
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

	public void calculateAmount()
	{
		// While the reaction delay runs, amtToMove keeps its last value. Otherwise speed grows by
		// factorToMove per frame while below maxMoveSpeed; for example, 5 with a factor of 0.02
		// becomes 5.1.
		if (ballScript.ballX > pointToMove && reactTime > currentReactTime)
		{
			currentReactTime += Time.deltaTime;
		}
		else
		{
			if (ballScript.ballX > pointToMove && reactTime < currentReactTime)
			{
				moveWithBall = true;
			}
			else if (ballScript.ballX <= pointToMove)
			{
				moveWithBall = false;
				currentReactTime = 0;
			}
			if (maxMoveSpeed > currentMoveSpeed)
			{
				currentMoveSpeed += currentMoveSpeed * factorToMove;
			}
			amtToMove = currentMoveSpeed;
			t = currentMoveSpeed;
		}
	}
}
