// The start: does the part of Unity's scene and engine, one frame for each line of standard input.
using System;
using System.Collections.Generic;
using UnityEngine;

// Runs Pong without an engine: each line of standard input drives one frame, and each frame prints
// one summary line to standard output. Scene builds and wires the objects and sends Start. Each
// Frame loads the line into the static Input, sends Update to the active scripts, checks the ball
// against box colliders to call its OnTriggerEnter, and formats positions, score, labels and any
// pause text. Application.quitting sets quit, which ends the loop.
Scene scene = new Scene();
string line;
// quit is checked before each read, so the frame that raises quitting still prints its line and no
// later line is read.
while (!scene.quit && (line = Console.ReadLine()) != null)
{
	Console.WriteLine(scene.Frame(line));
}

public class Scene
{
	public bool quit;
	public ballScript ball;
	public playerScript player;
	public enemyScript enemy;
	public clickScript click;
	public points score;
	public TextMesh[] labels;
	private readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	private readonly List<(Collider collider, float width, float height)> colliders = new List<(Collider, float, float)>();
	/// <summary>
	/// Holds the colliders the ball overlapped at the last check, so OnTriggerEnter fires once on
	/// entry rather than on every frame the ball stays inside.
	/// </summary>
	private readonly HashSet<Collider> touching = new HashSet<Collider>();

	public Scene()
	{
		Time.deltaTime = 0.02f;
		Application.quitting += () => quit = true;
		click = Add<clickScript>(new GameObject());
		ball = Add<ballScript>(Make("ball", 0, 0));
		ball.ballStartSpeed = 5;
		ball.maxSpeed = 12;
		ball.outerBound = 9;
		ball.ballMoveFactor = 0.001f;
		ball.hitSound = new AudioClip { name = "hit" };
		ball.gameObject.AddComponent<AudioSource>();
		player = Add<playerScript>(Collide(Make("playerRocket", -8, 0), 0.5f, 1));
		player.playerSpeed = 10;
		// A -90° turn about x makes Translate map a local z step to world +y and a local y step to
		// world -z.
		player.transform.rotation = Quaternion.AngleAxis(-90, new Vector3(1, 0, 0));
		enemy = Add<enemyScript>(Collide(Make("enemyRocket", 8, 0), 0.5f, 1));
		enemy.StartSpeed = 3;
		enemy.maxMoveSpeed = 7;
		enemy.factorToMove = 0.001f;
		enemy.reactTime = 0.2f;
		Collide(Make("wallUp", 0, 5), 10, 0.5f);
		Collide(Make("wallDown", 0, -5), 10, 0.5f);
		score = Add<points>(new GameObject());
		score.tp = new GameObject().AddComponent<TextMesh>();
		score.tc = new GameObject().AddComponent<TextMesh>();
		score.pauseText = new GameObject().AddComponent<TextMesh>();
		score.pauseText.gameObject.active = false;
		labels = new[] { Label(0), Label(1) };
		Send("Start");
	}

	public string Frame(string line)
	{
		// GetKeyDown matches only when the whole line equals a key name, such as "escape" or
		// "menu".
		Input.keyDown = line;
		Input.touches = new Touch[0];
		if (line.StartsWith("touch "))
		{
			Input.touches = new[] { new Touch { deltaPosition = new Vector2 { y = float.Parse(line.Substring(6)) } } };
		}
		Send("Update");
		// This is a copy taken after Update, so collisions test the moved ball and the printed
		// position ignores any change OnTriggerEnter makes.
		Vector3 position = ball.transform.position;
		foreach ((Collider collider, float width, float height) in colliders)
		{
			Vector3 other = collider.transform.position;
			// Width and height are half-extents and the ball is a point: the enemy paddle at x 8
			// with width 0.5 touches a ball at x 7.6 with |dy| < 1, but not one at 7.4.
			if (Mathf.Abs(position.x - other.x) >= width || Mathf.Abs(position.y - other.y) >= height)
			{
				touching.Remove(collider);
			}
			else if (touching.Add(collider))
			{
				ball.OnTriggerEnter(collider);
			}
		}
		string pause = score.pauseText.active ? " " + score.pauseText.text : "";
		return $"ball {position.x:0.00} {position.y:0.00} paddles {player.transform.position.y:0.00} {enemy.transform.position.y:0.00} score {score.tp.text} {score.tc.text} {labels[0].text} {labels[1].text}{pause}";
	}

	private void Send(string message)
	{
		foreach (MonoBehaviour script in scripts)
		{
			if (script.active)
			{
				// Scripts on inactive objects get no call, a script without a public method of
				// that name is skipped, and the method must take no arguments.
				script.GetType().GetMethod(message)?.Invoke(script, null);
			}
		}
	}

	private T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		T script = gameObject.AddComponent<T>();
		scripts.Add(script);
		return script;
	}

	private static GameObject Make(string tag, float x, float y)
	{
		GameObject gameObject = new GameObject { tag = tag };
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	private GameObject Collide(GameObject gameObject, float width, float height)
	{
		colliders.Add((gameObject.AddComponent<Collider>(), width, height));
		return gameObject;
	}

	private TextMesh Label(int toShow)
	{
		pointsShower label = Add<pointsShower>(new GameObject());
		label.toShow = toShow;
		return label.gameObject.AddComponent<TextMesh>();
	}
}
