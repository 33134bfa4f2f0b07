/*
 * Shows one labelled score chosen by toShow, where 1 is the computer and 0 is the player. While
 * play is paused the text is not refreshed.
 */
using System;
using UnityEngine;

[Serializable]
public class pointsShower : MonoBehaviour
{
	public int toShow;

	public void Update()
	{
		if (!ballScript.ballMove)
		{
			return;
		}
		if (toShow == 1)
		{
			GetComponent<TextMesh>().text = "Computer: " + points.enemyPoints;
		}
		else if (toShow == 0)
		{
			GetComponent<TextMesh>().text = "Player: " + points.playerPoints;
		}
	}
}
