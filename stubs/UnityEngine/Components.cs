// A stand-in for the Unity engine: the components the scenes carry. It draws and sounds nothing; it
// prints what it is asked to play.
using System;

namespace UnityEngine
{
	/// <summary>Orthographic, looking along +z.</summary>
	public sealed class Camera : Component
	{
		public float orthographicSize = 5f;

		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x / Screen.width * 2f - 1f) * w, p.y + (position.y / Screen.height * 2f - 1f) * h, p.z), new Vector3(0f, 0f, 1f));
		}
	}

	/// <summary>A box the size of the transform's localScale, centred on its position.</summary>
	public sealed class BoxCollider : Component
	{
	}

	public sealed class Material
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public sealed class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public sealed class AudioSource : Component
	{
		public float volume = 1f;

		public void Play()
		{
			Engine.Print("play: " + name + " AudioSource " + Array.IndexOf(GetComponents<AudioSource>(), this));
		}

		public void Stop()
		{
		}
	}

	public sealed class Animation : Component
	{
		public bool Play(string animation)
		{
			Engine.Print("animation: " + name + " " + animation);
			return true;
		}

		public void Stop(string name)
		{
		}
	}

	public class Texture
	{
	}

	public sealed class Texture2D : Texture
	{
		public static readonly Texture2D whiteTexture = new Texture2D();
	}
}
