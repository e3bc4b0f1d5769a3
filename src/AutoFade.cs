using UnityEngine;

/// <summary>
/// Fades the whole screen to a colour, loads a level by name and fades back. It lives on an object
/// of its own that survives the load and removes itself once the new level shows.
/// </summary>
public class AutoFade : MonoBehaviour
{
	static AutoFade fader;
	string level;
	float fadeOutTime;
	float fadeInTime;
	Color color;
	float alpha;
	bool loaded;

	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color)
	{
		// Both string cubes ask for a fade on the same key press; the first one runs.
		if (fader != null)
			return;
		GameObject go = new GameObject("AutoFade");
		DontDestroyOnLoad(go);
		fader = go.AddComponent<AutoFade>();
		fader.level = level;
		fader.fadeOutTime = fadeOutTime;
		fader.fadeInTime = fadeInTime;
		fader.color = color;
	}

	void Update()
	{
		if (!loaded)
		{
			alpha += Time.deltaTime / fadeOutTime;
			if (alpha >= 1f)
			{
				alpha = 1f;
				loaded = true;
				Application.LoadLevel(level);
			}
		}
		else
		{
			alpha -= Time.deltaTime / fadeInTime;
			if (alpha <= 0f)
				Destroy(gameObject);
		}
	}

	void OnGUI()
	{
		GUI.color = new Color(color.r, color.g, color.b, alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
	}
}
