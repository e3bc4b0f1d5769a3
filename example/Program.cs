using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host: builds the scenes "menu" and "play" with the objects the scripts find, touch or play,
/// loads "menu" and runs each line of standard input as a frame, then prints a status line.
/// </summary>
public static class Program
{
	static void Main(string[] args)
	{
		string[] size = (args.Length > 0 ? args[0] : "1080x1920").Split('x');
		Begin(int.Parse(size[0]), int.Parse(size[1]));
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Line(line);
		if (!Engine.quit)
			Line("quit");
	}

	/// <summary>Starts a new run on a screen of that size, with "menu" loaded.</summary>
	public static void Begin(int width, int height)
	{
		Engine.Reset();
		Engine.SetScreen(width, height);
		Engine.RegisterLevel("menu", Menu);
		Engine.RegisterLevel("play", Play);
		Engine.LoadLevel("menu");
	}

	/// <summary>Runs one input line and prints the status line.</summary>
	public static void Line(string line)
	{
		line = line.Trim();
		if (line == "show")
		{
			foreach (GameObject go in Engine.objects)
			{
				bool shows = go.renderer != null && go.renderer.enabled && go.renderer.material.color.a > 0f;
				Console.WriteLine("  {0} {1} {2}", go.name, go.transform.position, shows ? "shows" : "hidden");
			}
		}
		else if (line.StartsWith("wait "))
		{
			for (int i = int.Parse(line.Substring(5)); i > 0; i--)
				Engine.Frame(new Touch[0]);
		}
		else if (line == "escape")
			Engine.Frame(new Touch[0], KeyCode.Escape);
		else if (line == "quit")
		{
			Application.Quit();
			Engine.Frame(new Touch[0]);
		}
		else
			Engine.Frame(line.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(Finger).ToArray());
		Manager m = Singleton<Manager>.Instance;
		Console.WriteLine("status: level {0}, lefty {1}, logo {2}, pitch_val1 {3}, pitch_val2 {4}, over {5}", Application.loadedLevelName,
			PlayerPrefs.GetInt("lefty"), PlayerPrefs.GetInt("logo"), m.pitch_val1, m.pitch_val2, m.over);
	}

	/// <summary>"PHASE X Y", X and Y in screen pixels from the bottom left.</summary>
	static Touch Finger(string finger)
	{
		string[] f = finger.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		return new Touch
		{
			phase = Enum.Parse<TouchPhase>(f[0], true),
			position = new Vector2(float.Parse(f[1], CultureInfo.InvariantCulture), float.Parse(f[2], CultureInfo.InvariantCulture))
		};
	}

	/// <summary>At 1080x1920 a world unit is 192 pixels and the centre is (540, 960).</summary>
	static void Menu()
	{
		GameObject cam = Make("Main Camera", 0f, 0f, -10f, 1f, 1f, false, false);
		cam.AddComponent<Camera>().orthographicSize = 5f;
		cam.AddComponent<touchInput>().touchInputMask = -1;
		Make("left", -1.5f, -2.5f, 1f, 2f, 1.5f, true, false);
		Make("right", 1.5f, -2.5f, 1f, 2f, 1.5f, true, false);
		Make("logo_white", 0f, 2.5f, 1f, 4f, 2f, true, false);
		Make("left_btn", -1.5f, -2.5f, 0f, 2f, 1.5f, false, true).AddComponent<menu_buttons>();
		Make("right_btn", 1.5f, -2.5f, 0f, 2f, 1.5f, false, true).AddComponent<menu_buttons>();
		Make("play_btn", 0f, 0f, 0f, 3f, 1.5f, false, true).AddComponent<menu_buttons>();
	}

	/// <summary>
	/// The camera shows y -0.54 to 22.46 (the fret bands run 0 to 22); button.Start moves it, the
	/// strips, deka and the string cubes. The strips and strings are as tall as the screen, and
	/// "Cube" lies behind all of them.
	/// </summary>
	static void Play()
	{
		GameObject cam = Make("Main Camera", 9.5f, 10.96221f, -10f, 1f, 1f, false, false);
		cam.AddComponent<Camera>().orthographicSize = 11.5f;
		cam.AddComponent<touchInput1>().touchInputMask = -1;
		new GameObject("GUI Text");
		Make("deka", 3.296112f, 11.01366f, -0.5397131f, 3f, 22f, true, false);
		Make("glow", 0f, -30f, -2.5f, 1f, 1f, true, false);
		Make("struni_dombra1", 10.75488f, 10.5f, -1f, 0.1f, 22f, true, false).AddComponent<Animation>();
		Make("struni_dombra2", 9.00852f, 10.5f, -1f, 0.1f, 22f, true, false).AddComponent<Animation>();
		Make("Cube", 9.9f, 10.96221f, 0f, 40f, 40f, true, true).AddComponent<button>();
		foreach (GameObject s in new[] { Make("Cube1", 10.75488f, 10.50545f, -2.804871f, 1f, 24f, true, true), Make("Cube2", 9.00852f, 10.57025f, -2.729506f, 1f, 24f, true, true) })
		{
			s.AddComponent<struna1>();
			for (int step = 0; step < 20; step++)
				s.AddComponent<AudioSource>();
		}
		Make("pitch1", 3.90276f, 10.86922f, -4.130859f, 1f, 24f, true, true).AddComponent<PitchButtons>();
		Make("pitch2", 2.177045f, 10.86473f, -4.130859f, 1f, 24f, true, true).AddComponent<PitchButtons>();
	}

	static GameObject Make(string name, float x, float y, float z, float width, float height, bool shows, bool touchable)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.transform.localScale = new Vector3(width, height, 1f);
		if (shows)
			go.AddComponent<Renderer>();
		if (touchable)
			go.AddComponent<BoxCollider>();
		return go;
	}
}
