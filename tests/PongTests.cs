// Tests of the game's jobs, played through the start's scene.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through a fresh Scene in each test and checks the scripts' static state, the
/// scene's objects and its printed output. Serve places the ball with a chosen direction and sets
/// it moving, and Frames runs frames with empty input. The tests share statics and redirect
/// Console, so parallel runs are switched off for the assembly.
/// </summary>
public class PongTests
{
	private readonly Scene scene;

	public PongTests()
	{
		// These values are static, so they are reset before each scene is built; otherwise one
		// test's rally and score would carry into the next.
		ballScript.ballMove = false;
		points.playerPoints = 0;
		points.enemyPoints = 0;
		scene = new Scene();
	}

	private void Serve(float x, float y, float stampX, float stampY)
	{
		ballScript.ballMove = true;
		scene.ball.transform.position = new Vector3(x, y, 0);
		BallMove.ballStampX = stampX;
		BallMove.ballStampY = stampY;
	}

	private void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			scene.Frame("");
		}
	}

	[Fact]
	public void MouseStartsARallyAndHidesThePrompt()
	{
		scene.Frame("");
		Assert.False(ballScript.ballMove);
		scene.Frame("mouse 0");
		Assert.True(ballScript.ballMove);
		Assert.Equal(1, Math.Abs(BallMove.ballStampX) + Math.Abs(BallMove.ballStampY), 5);
		Assert.False(scene.click.active);
	}

	[Fact]
	public void BallFliesFasterUpToMaxSpeed()
	{
		Serve(0, 0, 0.6f, -0.4f);
		scene.ball.maxSpeed = 5.002f;
		scene.Frame("");
		// One frame at the starting speed of 5 moves 0.6 × 5 × 0.02 = 0.06 in x. With maxSpeed
		// lowered to 5.002, the next two frames are expected to move at that cap.
		Assert.Equal(0.06f, scene.ball.transform.position.x, 5);
		Assert.Equal(-0.04f, ballScript.ballY, 5);
		Frames(2);
		Assert.Equal(0.06f + 2 * 0.6f * 5.002f * 0.02f, ballScript.ballX, 5);
	}

	[Fact]
	public void BallPastABoundScoresAndRestarts()
	{
		// Each case puts the ball a small step short of a bound. Passing +9 in x scores for the
		// player and -9 for the computer, and the two y cases restart without scoring, so the
		// points stay at (1, 1).
		foreach ((float x, float y, int player, int computer) in new[] { (8.99f, 0f, 1, 0), (-8.99f, 0f, 1, 1), (0f, 6.99f, 1, 1), (0f, -6.99f, 1, 1) })
		{
			Serve(x, y, Math.Sign(x), Math.Sign(y));
			enemyScript.currentMoveSpeed = 6;
			scene.Frame("");
			Assert.Equal((player, computer), (points.playerPoints, points.enemyPoints));
			Assert.Equal(new Vector3(0, 0, 0), scene.ball.transform.position);
			Assert.Equal(3, enemyScript.currentMoveSpeed, 1);
			Assert.InRange(Math.Abs(BallMove.ballStampX), 0.1f, 0.99f);
			float stampX = BallMove.ballStampX;
			scene.Frame("");
			Assert.Equal(stampX * 5.005f * 0.02f, scene.ball.transform.position.x, 4);
		}
	}

	[Fact]
	public void WallsAndPaddlesBounceTheBallWithASound()
	{
		StringWriter output = new StringWriter();
		// The stub's PlayOneShot prints to Console, so the output is captured to count one "sound:
		// hit" per bounce.
		Console.SetOut(output);
		// 4.46 + 0.5 × 5 × 0.02 = 4.51, which passes the top wall's lower edge at 4.5.
		Serve(0, 4.46f, 0.5f, 0.5f);
		scene.Frame("");
		Assert.Equal(-0.5f, BallMove.ballStampY);
		Serve(7.4f, 0, 1, 0);
		scene.Frame("");
		Assert.Equal(-1, BallMove.ballStampX);
		Serve(-7.4f, 0, -1, 0);
		scene.Frame("");
		Assert.InRange(BallMove.ballStampX, 0.1f, 0.99f);
		Assert.Equal(1, BallMove.ballStampX + Math.Abs(BallMove.ballStampY), 5);
		Assert.Equal(3, output.ToString().Split("sound: hit").Length - 1);
	}

	[Fact]
	public void TouchMovesThePlayerWhileTheBallMoves()
	{
		// A touch is expected to do nothing while the ball is still; once the ball moves, 10 gives
		// y 1 and 500 stops at 4.1.
		scene.Frame("touch 10");
		Assert.Equal(0, scene.player.transform.position.y);
		Serve(0, 0, 0, 0);
		scene.Frame("touch 10");
		Assert.Equal(1, scene.player.transform.position.y, 5);
		scene.Frame("touch 500");
		Assert.Equal(4.1f, scene.player.transform.position.y);
	}

	[Fact]
	public void ComputerFollowsTheBallAfterReactingAndReturnsToTheCentre()
	{
		// The ball is held still above the enemy's half. No move is expected for 10 frames, which
		// is 0.2 s, the reactTime; after that the paddle should reach 4.1, with its speed capped
		// near 7.
		Serve(2, 6, 0, 0);
		enemyScript.currentMoveSpeed = 6.99f;
		Frames(10);
		Assert.Equal(0, scene.enemy.transform.position.y);
		Frames(50);
		Assert.Equal(4.1f, scene.enemy.transform.position.y);
		Assert.InRange(enemyScript.currentMoveSpeed, 7, 7.01f);
		Serve(-2, 6, 0, 0);
		Frames(70);
		Assert.InRange(scene.enemy.transform.position.y, -0.5f, 0.5f);
		Serve(2, 6, 0, 0);
		Frames(11);
		Serve(8.99f, 0, 1, 0);
		scene.Frame("");
		float y = scene.enemy.transform.position.y;
		Serve(2, 6, 0, 0);
		Frames(9);
		Assert.Equal(y, scene.enemy.transform.position.y);
	}

	[Fact]
	public void ScoreShowsBothPoints()
	{
		points.playerPoints = 2;
		points.enemyPoints = 3;
		scene.Frame("");
		Assert.Equal(("2", "3"), (scene.score.tp.text, scene.score.tc.text));
	}

	[Fact]
	public void LabelsShowThePointsWhileTheBallMoves()
	{
		Serve(8.99f, 0, 1, 0);
		scene.Frame("");
		Assert.Equal(("Player: 1", "Computer: 0"), (scene.labels[0].text, scene.labels[1].text));
	}

	[Fact]
	public void MenuPausesAndResumes()
	{
		Serve(0, 0, 1, 0);
		Assert.EndsWith("PAUSED", scene.Frame("menu"));
		Assert.False(ballScript.ballMove);
		Assert.DoesNotContain("PAUSED", scene.Frame("menu"));
		Assert.True(ballScript.ballMove);
	}

	[Fact]
	public void EscapeQuitsTheStart()
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("\nescape\n\n"));
		// Runs the top-level program on three input lines. The escape frame quits, so only two
		// summaries are printed and the last line is never read.
		typeof(Scene).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		Assert.Equal(2, output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
	}
}
