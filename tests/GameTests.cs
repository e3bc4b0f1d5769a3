/*
 * Each test drives the game through Program.Line, the same entry the console host uses, and Run
 * captures what the frames print so that lines can be counted. Menu and Play start a fresh run
 * through Program.Begin and then check the results through PlayerPrefs, Singleton<Manager>, the
 * positions of named objects and the printed play and animation lines. Engine, PlayerPrefs, Input
 * and the Manager singleton are all static and shared, which is why parallel test runs are turned
 * off. Begin does not reset Singleton<Manager>, so its values carry over from one test to the
 * next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start's scenes through its own input lines. Pixels are for 1080x1920: in the menu
/// left_btn is at (252, 480), right_btn (828, 480), play_btn (540, 960); in the right-hand play
/// layout pitch2 is at x 134, pitch1 278, Cube2 704, Cube (between the strings) 777, Cube1 850;
/// in the left-hand one Cube1 308, Cube 381, Cube2 454, pitch1 815, pitch2 961. y 880 is step 9.
/// </summary>
public class GameTests
{
	static string Run(params string[] lines)
	{
		// The old writer is put back in the finally block, so a line that throws does not leave
		// later tests writing into this test's buffer.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			foreach (string line in lines)
				Program.Line(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static void Menu(int lefty, int width = 1080, int height = 1920)
	{
		Program.Begin(width, height);
		// This must come after Begin, because Engine.Reset clears all PlayerPrefs. The menu
		// scripts have not run Start yet, so they read the value on the first frame.
		PlayerPrefs.SetInt("lefty", lefty);
	}

	/// <summary>Presses play in the menu and waits until the fade is over.</summary>
	static void Play(int lefty, int width = 1080, int height = 1920)
	{
		Menu(lefty, width, height);
		// The 65 frames last past the fade-out, which loads "play" within 30 frames of the press
		// (see the fade test), and past the fade-in, which removes AutoFade within 30 more.
		Run("began " + width / 2 + " " + height / 2, "wait 65");
		Assert.Equal("play", Application.loadedLevelName);
	}

	static bool Shows(string name)
	{
		return GameObject.Find(name).renderer.enabled;
	}

	static int Count(string output, string line)
	{
		// Trimming drops the carriage return of Windows line ends and the indent of "show" lines.
		return output.Split('\n').Count(l => l.Trim() == line);
	}

	[Fact]
	public void MenuShowsTheSavedHandAndTheLogoWhileLogoIsZero()
	{
		Menu(1);
		// An empty line splits into no touches, so this runs one frame with no input, and that
		// frame is where the menu scripts run Start.
		Run("");
		Assert.True(Shows("left"));
		Assert.False(Shows("right"));
		Assert.True(Shows("logo_white"));

		Menu(0);
		PlayerPrefs.SetInt("logo", 1);
		Run("");
		Assert.False(Shows("left"));
		Assert.True(Shows("right"));
		Assert.False(Shows("logo_white"));
	}

	[Fact]
	public void HandButtonsFlipLeftyAndTheShownSprite()
	{
		Menu(0);
		Assert.Equal(1, Count(Run("began 828 480", "ended 828 480"), "Debug.Log: buttons 1"));
		Assert.Equal(1, PlayerPrefs.GetInt("lefty"));
		Assert.True(Shows("left"));
		Assert.False(Shows("right"));

		Run("began 252 480");
		Assert.Equal(0, PlayerPrefs.GetInt("lefty"));
		Assert.True(Shows("right"));
	}

	[Fact]
	public void PlayButtonSetsLogoAndFadesIntoPlay()
	{
		Menu(0);
		Run("began 540 960");
		Assert.Equal(1, PlayerPrefs.GetInt("logo"));
		Run("wait 65");
		Assert.Equal("play", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("pitch1"));
		Assert.Null(GameObject.Find("play_btn"));
	}

	[Fact]
	public void EscapeInTheMenuClearsLogoAndQuits()
	{
		Menu(0);
		PlayerPrefs.SetInt("logo", 1);
		Run("escape");
		Assert.Equal(0, PlayerPrefs.GetInt("logo"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayLayoutFollowsTheHand()
	{
		Play(0);
		Assert.Equal(new[] { 3.90276f, 2.177045f, 3.296112f, 10.75488f, 9.008520f, 7.039377f },
			new[] { "pitch1", "pitch2", "deka", "Cube1", "Cube2", "Main Camera" }.Select(n => GameObject.Find(n).transform.position.x));
		foreach (string name in new[] { "Cube", "Cube1", "Cube2", "pitch1", "pitch2" })
			Assert.Equal(0f, GameObject.Find(name).renderer.material.color.a);

		Play(1);
		Assert.Equal(new[] { 15.08518f, 16.83193f, 16.30014f, 9.008520f, 10.75488f, 11.78976f },
			new[] { "pitch1", "pitch2", "deka", "Cube1", "Cube2", "Main Camera" }.Select(n => GameObject.Find(n).transform.position.x));
	}

	[Fact]
	public void FretTouchSetsTheStepAndMovesTheMarkerUntilRelease()
	{
		Play(0);
		// This touch is at pitch2's x and on step 9's height, which sets pitch_val2 and makes the
		// marker by instantiating "glow".
		Run("began 134 880");
		Assert.Equal(9, Singleton<Manager>.Instance.pitch_val2);
		GameObject marker = GameObject.Find("glow(Clone)");
		Assert.Equal(2.06f, marker.transform.position.x);
		// The last argument compares to 2 decimal places, because the height is computed from
		// floats.
		Assert.Equal(10.0f, marker.transform.position.y, 2);

		Run("moved 134 1500");
		Assert.Equal(3, Singleton<Manager>.Instance.pitch_val2);
		Assert.Equal(17.43f, marker.transform.position.y, 2);

		Run("ended 134 1500");
		Assert.Equal(0, Singleton<Manager>.Instance.pitch_val2);
		Assert.Null(GameObject.Find("glow(Clone)"));
	}

	[Fact]
	public void SwipeAcrossAStringPlaysTheHeldStep()
	{
		Play(0);
		// The finger held on pitch1 keeps step 9 while a second finger swipes from Cube, between
		// the strings, onto Cube1, so Cube1's ninth AudioSource plays.
		string output = Run("began 278 880", "stationary 278 880; began 777 900", "stationary 278 880; moved 850 900");
		Assert.Equal(1, Count(output, "play: Cube1 AudioSource 9"));
		Assert.Equal(1, Count(output, "animation: struni_dombra1 struna"));
	}

	[Fact]
	public void EscapeInPlayFadesBackToTheMenu()
	{
		Play(0);
		Run("escape", "wait 65");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("play_btn"));
	}

	[Fact]
	public void QuittingInPlayClearsLogo()
	{
		Play(0);
		// The quit line flags the request and runs one frame; at the end of that frame every
		// script gets OnApplicationQuit and Engine.quit turns true.
		Run("quit");
		Assert.Equal(0, PlayerPrefs.GetInt("logo"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LeavingAStringCancelsItsTouchAndReArmsIt()
	{
		Play(0);
		// Moving off Cube1 and back onto it re-arms the pluck, so two crossings give two plays on
		// the open string.
		string output = Run("began 777 900", "moved 850 900", "moved 777 900", "moved 850 900");
		Assert.Equal(2, Count(output, "play: Cube1 AudioSource 0"));
	}

	[Fact]
	public void FretBandsAreClosedBelowAndOpenAbove()
	{
		Play(0);
		// These heights give y 19.6, 0, 9.52 and 22 exactly; 10 gives y -0.42.
		Run("began 278 1681.0677");
		Assert.Equal(1, Singleton<Manager>.Instance.pitch_val1);
		Run("moved 278 44.893826");
		Assert.Equal(19, Singleton<Manager>.Instance.pitch_val1);
		Run("moved 278 839.6069");
		Assert.Equal(9, Singleton<Manager>.Instance.pitch_val1);
		Run("moved 278 1881.4155", "moved 278 10");
		Assert.Equal(9, Singleton<Manager>.Instance.pitch_val1);
	}

	[Fact]
	public void MarkerIsMadeOnceAndOnlyForAKnownHand()
	{
		Play(0);
		Run("began 278 880", "began 278 1500");
		// A second Began, unlike a Moved, neither makes another marker nor moves the first one
		// from step 9's height.
		Assert.Single(Engine.objects, go => go.name == "glow(Clone)");
		Assert.Equal(10.0f, GameObject.Find("glow(Clone)").transform.position.y, 2);

		// With "lefty" 2 nothing is laid out: the camera stays at the scene's x 9.5, where pitch1 is at x 73.
		Play(2);
		Assert.Equal(9.5f, GameObject.Find("Main Camera").transform.position.x);
		Run("began 73 880");
		Assert.Equal(9, Singleton<Manager>.Instance.pitch_val1);
		Assert.Null(GameObject.Find("glow(Clone)"));
	}

	[Fact]
	public void OnePluckAPassAndTheLeftHandSwapsAnimations()
	{
		Play(1);
		string output = Run("began 381 900", "moved 308 900", "moved 300 900", "ended 300 900", "began 381 900", "moved 454 900");
		Assert.Equal(1, Count(output, "play: Cube1 AudioSource 0"));
		Assert.Equal(1, Count(output, "animation: struni_dombra2 struna2"));
		Assert.Equal(1, Count(output, "play: Cube2 AudioSource 0"));
		Assert.Equal(1, Count(output, "animation: struni_dombra1 struna"));
	}

	[Theory]
	[InlineData(0, 1000, 1800, 7.0f)]
	[InlineData(0, 1920, 1000, 9.5f)]
	[InlineData(1, 2160, 3840, 11.1446f)]
	[InlineData(1, 1000, 1280, 9.773506f)]
	public void CameraTakesTheRatioBandThenTheListedResolution(int lefty, int width, int height, float x)
	{
		Play(lefty, width, height);
		Assert.Equal(x, GameObject.Find("Main Camera").transform.position.x);
	}

	[Fact]
	public void FadeLoadsOnlyAfterTheFadeOutAndThenRemovesItself()
	{
		Menu(0);
		// The press frame plus 28 frames is not yet enough to finish the fade-out. Two more frames
		// finish it, and Engine.Frame loads "play" at the end of that frame.
		Run("began 540 960", "wait 28");
		Assert.Equal("menu", Application.loadedLevelName);
		Run("wait 2");
		Assert.Equal("play", Application.loadedLevelName);
		// AutoFade survives the load because its object is kept by DontDestroyOnLoad. After it
		// destroys itself, the object is gone from Engine.objects, so FindObjectOfType finds
		// nothing.
		Assert.NotNull(UnityEngine.Object.FindObjectOfType(typeof(AutoFade)));
		Run("wait 30");
		Assert.Null(UnityEngine.Object.FindObjectOfType(typeof(AutoFade)));
	}
}
