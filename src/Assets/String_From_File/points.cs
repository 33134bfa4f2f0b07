/*
 * The Menu key toggles play and the PAUSED text, and Escape quits. Both score TextMeshes are
 * refreshed from the static counters every frame, paused or not.
 */
using System;
using UnityEngine;

[Serializable]
public class points : MonoBehaviour
{
	public static int enemyPoints;

	public static int playerPoints;

	public TextMesh tc;

	public TextMesh tp;

	public TextMesh pauseText;

	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Menu))
		{
			ballScript.ballMove = !ballScript.ballMove;
			pauseText.text = "PAUSED";
			pauseText.gameObject.active = !pauseText.active;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		tp.text = playerPoints.ToString();
		tc.text = enemyPoints.ToString();
	}
}
