/*
 * Converts vertical touch positions on an object named "pitch1" or "pitch2" into a band number
 * from 1 to 19 on the shared Manager singleton, and shows a glow marker that follows the finger.
 * onTouchBegan sets the Manager's pitch flag, picks the band and clones the scene object that
 * Start found. onTouchMoved picks the band again and slides the clone. onTouchEnded destroys the
 * clone and sets the band back to 0. The marker's x column depends on the "lefty" preference and
 * on which object the script is attached to, while its y follows the touch, so touch positions are
 * in the same units as world positions.
 */
using UnityEngine;

public class PitchButtons : MonoBehaviour
{
	/// <summary>
	/// Template found by name in Start; it is only cloned, never moved itself.
	/// </summary>
	GameObject glow;
	/// <summary>
	/// The live clone for the current touch; the null checks in onTouchBegan keep each script
	/// instance to one clone until onTouchEnded destroys it.
	/// </summary>
	GameObject glow_ins;
	/// <summary>
	/// Y of the most recent touch start, written only in onTouchBegan, for either object name.
	/// </summary>
	float touchPos;

	void Start ()
	{
		// GameObject.Find only searches active objects; if no active object is named "glow" this
		// stays null and the Instantiate calls in onTouchBegan fail.
		glow = GameObject.Find ("glow");
		
	}

	/// <summary>
	/// Starts a touch: raises the Manager's flag for this bar, stores the starting y, picks a band
	/// and spawns a single glow clone at the touch height.
	/// </summary>
	void onTouchBegan (Vector3 touch_pos)
	{
		// The component checks its own object's name, so one script serves both bars; with any
		// other name every handler does nothing except the Destroy in onTouchEnded.
		if (gameObject.name == "pitch1") {
			Singleton<Manager>.Instance.pitch1 = 1;
			touchPos = touch_pos.y;
			// Each band is half-open with an inclusive lower edge, so y = 19.6 gives 1, not 2.
			// Bands run from [19.6, 22) giving 1 down to [0, 1.6) giving 19, and they get narrower
			// toward the bottom. For y = 10.0 only 9.52 <= y < 10.65 matches, giving 9. A y below
			// 0 or at 22 or above matches no test, so pitch_val1 keeps its previous value.
			if (touch_pos.y >= 19.6f && touch_pos.y < 22f) {
				Singleton<Manager>.Instance.pitch_val1 = 1;
			}
			if (touch_pos.y >= 18.26f && touch_pos.y < 19.6f) {
				Singleton<Manager>.Instance.pitch_val1 = 2;
			}
			if (touch_pos.y >= 16.94f && touch_pos.y < 18.26f) {
				Singleton<Manager>.Instance.pitch_val1 = 3;
			}
			if (touch_pos.y >= 15.58f && touch_pos.y < 16.94f) {
				Singleton<Manager>.Instance.pitch_val1 = 4;
			}
			if (touch_pos.y >= 14.39f && touch_pos.y < 15.58f) {
				Singleton<Manager>.Instance.pitch_val1 = 5;
			}
			if (touch_pos.y >= 13.17f && touch_pos.y < 14.39f) {
				Singleton<Manager>.Instance.pitch_val1 = 6;
			}
			if (touch_pos.y >= 11.9f && touch_pos.y < 13.17f) {
				Singleton<Manager>.Instance.pitch_val1 = 7;
			}
			if (touch_pos.y >= 10.65f && touch_pos.y < 11.9f) {
				Singleton<Manager>.Instance.pitch_val1 = 8;
			}
			if (touch_pos.y >= 9.52f && touch_pos.y < 10.65f) {
				Singleton<Manager>.Instance.pitch_val1 = 9;
			}
			if (touch_pos.y >= 8.47f && touch_pos.y < 9.52f) {
				Singleton<Manager>.Instance.pitch_val1 = 10;
			}
			if (touch_pos.y >= 7.48f && touch_pos.y < 8.47f) {
				Singleton<Manager>.Instance.pitch_val1 = 11;
			}
			if (touch_pos.y >= 6.63f && touch_pos.y < 7.48f) {
				Singleton<Manager>.Instance.pitch_val1 = 12;
			}
			if (touch_pos.y >= 5.76f && touch_pos.y < 6.63f) {
				Singleton<Manager>.Instance.pitch_val1 = 13;
			}
			if (touch_pos.y >= 4.86f && touch_pos.y < 5.76f) {
				Singleton<Manager>.Instance.pitch_val1 = 14;
			}
			if (touch_pos.y >= 4.04f && touch_pos.y < 4.86f) {
				Singleton<Manager>.Instance.pitch_val1 = 15;
			}
			if (touch_pos.y >= 3.25f && touch_pos.y < 4.04f) {
				Singleton<Manager>.Instance.pitch_val1 = 16;
			}
			if (touch_pos.y >= 2.46f && touch_pos.y < 3.25f) {
				Singleton<Manager>.Instance.pitch_val1 = 17;
			}
			if (touch_pos.y >= 1.6f && touch_pos.y < 2.46f) {
				Singleton<Manager>.Instance.pitch_val1 = 18;
			}
			if (touch_pos.y >= 0 && touch_pos.y < 1.6f) {
				Singleton<Manager>.Instance.pitch_val1 = 19;
			}
			// PlayerPrefs.GetInt returns 0 for a missing key, so without a saved setting the glow
			// goes in the x = 3.75 column, and "lefty" = 1 moves it to 15.06. Any other stored
			// value creates no glow. The z rotation of 90 turns the clone a quarter turn.
			if (PlayerPrefs.GetInt ("lefty") == 0 && glow_ins == null) {
				glow_ins = Instantiate (glow, new Vector3 (3.75f, touch_pos.y, -2.5f), Quaternion.identity) as GameObject;
				glow_ins.transform.Rotate (0, 0, 90);
			}
			if (PlayerPrefs.GetInt ("lefty") == 1 && glow_ins == null) {
				glow_ins = Instantiate (glow, new Vector3 (15.06f, touch_pos.y, -2.5f), Quaternion.identity) as GameObject;
				glow_ins.transform.Rotate (0, 0, 90);
			}
		}
		
		// Mirrors the pitch1 branch, using pitch2 and pitch_val2 and the columns 2.06 and 16.77.
		// Both branches repeat the same band table, and so does onTouchMoved, so a change to one
		// band edge must be made in all four copies.
		if (gameObject.name == "pitch2") {
			Singleton<Manager>.Instance.pitch2 = 1;
			touchPos = touch_pos.y;
			if (touch_pos.y >= 19.6f && touch_pos.y < 22f) {
				Singleton<Manager>.Instance.pitch_val2 = 1;
			}
			if (touch_pos.y >= 18.26f && touch_pos.y < 19.6f) {
				Singleton<Manager>.Instance.pitch_val2 = 2;
			}
			if (touch_pos.y >= 16.94f && touch_pos.y < 18.26f) {
				Singleton<Manager>.Instance.pitch_val2 = 3;
			}
			if (touch_pos.y >= 15.58f && touch_pos.y < 16.94f) {
				Singleton<Manager>.Instance.pitch_val2 = 4;
			}
			if (touch_pos.y >= 14.39f && touch_pos.y < 15.58f) {
				Singleton<Manager>.Instance.pitch_val2 = 5;
			}
			if (touch_pos.y >= 13.17f && touch_pos.y < 14.39f) {
				Singleton<Manager>.Instance.pitch_val2 = 6;
			}
			if (touch_pos.y >= 11.9f && touch_pos.y < 13.17f) {
				Singleton<Manager>.Instance.pitch_val2 = 7;
			}
			if (touch_pos.y >= 10.65f && touch_pos.y < 11.9f) {
				Singleton<Manager>.Instance.pitch_val2 = 8;
			}
			if (touch_pos.y >= 9.52f && touch_pos.y < 10.65f) {
				Singleton<Manager>.Instance.pitch_val2 = 9;
			}
			if (touch_pos.y >= 8.47f && touch_pos.y < 9.52f) {
				Singleton<Manager>.Instance.pitch_val2 = 10;
			}
			if (touch_pos.y >= 7.48f && touch_pos.y < 8.47f) {
				Singleton<Manager>.Instance.pitch_val2 = 11;
			}
			if (touch_pos.y >= 6.63f && touch_pos.y < 7.48f) {
				Singleton<Manager>.Instance.pitch_val2 = 12;
			}
			if (touch_pos.y >= 5.76f && touch_pos.y < 6.63f) {
				Singleton<Manager>.Instance.pitch_val2 = 13;
			}
			if (touch_pos.y >= 4.86f && touch_pos.y < 5.76f) {
				Singleton<Manager>.Instance.pitch_val2 = 14;
			}
			if (touch_pos.y >= 4.04f && touch_pos.y < 4.86f) {
				Singleton<Manager>.Instance.pitch_val2 = 15;
			}
			if (touch_pos.y >= 3.25f && touch_pos.y < 4.04f) {
				Singleton<Manager>.Instance.pitch_val2 = 16;
			}
			if (touch_pos.y >= 2.46f && touch_pos.y < 3.25f) {
				Singleton<Manager>.Instance.pitch_val2 = 17;
			}
			if (touch_pos.y >= 1.6f && touch_pos.y < 2.46f) {
				Singleton<Manager>.Instance.pitch_val2 = 18;
			}
			if (touch_pos.y >= 0 && touch_pos.y < 1.6f) {
				Singleton<Manager>.Instance.pitch_val2 = 19;
			}
			if (PlayerPrefs.GetInt ("lefty") == 0 && glow_ins == null) {
				glow_ins = Instantiate (glow, new Vector3 (2.06f, touch_pos.y, -2.5f), Quaternion.identity) as GameObject;
				glow_ins.transform.Rotate (0, 0, 90);
			}
			if (PlayerPrefs.GetInt ("lefty") == 1 && glow_ins == null) {
				glow_ins = Instantiate (glow, new Vector3 (16.77f, touch_pos.y, -2.5f), Quaternion.identity) as GameObject;
				glow_ins.transform.Rotate (0, 0, 90);
			}
		}
	}

	/// <summary>
	/// Follows a drag. It picks the band again and moves the existing glow, but it does not change
	/// the pitch flag or touchPos.
	/// </summary>
	void onTouchMoved (Vector3 touch_pos)
	{
		
		// Dragging from y = 10.0 to y = 12.0 changes pitch_val1 from 9 to 7 (11.9 <= 12.0 <
		// 13.17). Leaving the 0 to 22 range freezes the last band.
		if (gameObject.name == "pitch1") {
			if (touch_pos.y >= 19.6f && touch_pos.y < 22f) {
				Singleton<Manager>.Instance.pitch_val1 = 1;
			}
			if (touch_pos.y >= 18.26f && touch_pos.y < 19.6f) {
				Singleton<Manager>.Instance.pitch_val1 = 2;
			}
			if (touch_pos.y >= 16.94f && touch_pos.y < 18.26f) {
				Singleton<Manager>.Instance.pitch_val1 = 3;
			}
			if (touch_pos.y >= 15.58f && touch_pos.y < 16.94f) {
				Singleton<Manager>.Instance.pitch_val1 = 4;
			}
			if (touch_pos.y >= 14.39f && touch_pos.y < 15.58f) {
				Singleton<Manager>.Instance.pitch_val1 = 5;
			}
			if (touch_pos.y >= 13.17f && touch_pos.y < 14.39f) {
				Singleton<Manager>.Instance.pitch_val1 = 6;
			}
			if (touch_pos.y >= 11.9f && touch_pos.y < 13.17f) {
				Singleton<Manager>.Instance.pitch_val1 = 7;
			}
			if (touch_pos.y >= 10.65f && touch_pos.y < 11.9f) {
				Singleton<Manager>.Instance.pitch_val1 = 8;
			}
			if (touch_pos.y >= 9.52f && touch_pos.y < 10.65f) {
				Singleton<Manager>.Instance.pitch_val1 = 9;
			}
			if (touch_pos.y >= 8.47f && touch_pos.y < 9.52f) {
				Singleton<Manager>.Instance.pitch_val1 = 10;
			}
			if (touch_pos.y >= 7.48f && touch_pos.y < 8.47f) {
				Singleton<Manager>.Instance.pitch_val1 = 11;
			}
			if (touch_pos.y >= 6.63f && touch_pos.y < 7.48f) {
				Singleton<Manager>.Instance.pitch_val1 = 12;
			}
			if (touch_pos.y >= 5.76f && touch_pos.y < 6.63f) {
				Singleton<Manager>.Instance.pitch_val1 = 13;
			}
			if (touch_pos.y >= 4.86f && touch_pos.y < 5.76f) {
				Singleton<Manager>.Instance.pitch_val1 = 14;
			}
			if (touch_pos.y >= 4.04f && touch_pos.y < 4.86f) {
				Singleton<Manager>.Instance.pitch_val1 = 15;
			}
			if (touch_pos.y >= 3.25f && touch_pos.y < 4.04f) {
				Singleton<Manager>.Instance.pitch_val1 = 16;
			}
			if (touch_pos.y >= 2.46f && touch_pos.y < 3.25f) {
				Singleton<Manager>.Instance.pitch_val1 = 17;
			}
			if (touch_pos.y >= 1.6f && touch_pos.y < 2.46f) {
				Singleton<Manager>.Instance.pitch_val1 = 18;
			}
			if (touch_pos.y >= 0 && touch_pos.y < 1.6f) {
				Singleton<Manager>.Instance.pitch_val1 = 19;
			}
			// The glow is only moved here, never created; if onTouchBegan spawned none because
			// "lefty" held another value, nothing is shown. Only y changes, so the marker slides
			// along its fixed column.
			if (PlayerPrefs.GetInt ("lefty") == 0 && glow_ins != null) {
				glow_ins.transform.position = new Vector3 (3.75f, touch_pos.y, -2.5f);
			}
			if (PlayerPrefs.GetInt ("lefty") == 1 && glow_ins != null) {
				glow_ins.transform.position = new Vector3 (15.06f, touch_pos.y, -2.5f);
			}
		}

		// Same band table and movement for the second bar, in its own columns.
		if (gameObject.name == "pitch2") {
			if (touch_pos.y >= 19.6f && touch_pos.y < 22f) {
				Singleton<Manager>.Instance.pitch_val2 = 1;
			}
			if (touch_pos.y >= 18.26f && touch_pos.y < 19.6f) {
				Singleton<Manager>.Instance.pitch_val2 = 2;
			}
			if (touch_pos.y >= 16.94f && touch_pos.y < 18.26f) {
				Singleton<Manager>.Instance.pitch_val2 = 3;
			}
			if (touch_pos.y >= 15.58f && touch_pos.y < 16.94f) {
				Singleton<Manager>.Instance.pitch_val2 = 4;
			}
			if (touch_pos.y >= 14.39f && touch_pos.y < 15.58f) {
				Singleton<Manager>.Instance.pitch_val2 = 5;
			}
			if (touch_pos.y >= 13.17f && touch_pos.y < 14.39f) {
				Singleton<Manager>.Instance.pitch_val2 = 6;
			}
			if (touch_pos.y >= 11.9f && touch_pos.y < 13.17f) {
				Singleton<Manager>.Instance.pitch_val2 = 7;
			}
			if (touch_pos.y >= 10.65f && touch_pos.y < 11.9f) {
				Singleton<Manager>.Instance.pitch_val2 = 8;
			}
			if (touch_pos.y >= 9.52f && touch_pos.y < 10.65f) {
				Singleton<Manager>.Instance.pitch_val2 = 9;
			}
			if (touch_pos.y >= 8.47f && touch_pos.y < 9.52f) {
				Singleton<Manager>.Instance.pitch_val2 = 10;
			}
			if (touch_pos.y >= 7.48f && touch_pos.y < 8.47f) {
				Singleton<Manager>.Instance.pitch_val2 = 11;
			}
			if (touch_pos.y >= 6.63f && touch_pos.y < 7.48f) {
				Singleton<Manager>.Instance.pitch_val2 = 12;
			}
			if (touch_pos.y >= 5.76f && touch_pos.y < 6.63f) {
				Singleton<Manager>.Instance.pitch_val2 = 13;
			}
			if (touch_pos.y >= 4.86f && touch_pos.y < 5.76f) {
				Singleton<Manager>.Instance.pitch_val2 = 14;
			}
			if (touch_pos.y >= 4.04f && touch_pos.y < 4.86f) {
				Singleton<Manager>.Instance.pitch_val2 = 15;
			}
			if (touch_pos.y >= 3.25f && touch_pos.y < 4.04f) {
				Singleton<Manager>.Instance.pitch_val2 = 16;
			}
			if (touch_pos.y >= 2.46f && touch_pos.y < 3.25f) {
				Singleton<Manager>.Instance.pitch_val2 = 17;
			}
			if (touch_pos.y >= 1.6f && touch_pos.y < 2.46f) {
				Singleton<Manager>.Instance.pitch_val2 = 18;
			}
			if (touch_pos.y >= 0 && touch_pos.y < 1.6f) {
				Singleton<Manager>.Instance.pitch_val2 = 19;
			}
			// Uses the same x columns as onTouchBegan for pitch2, so the glow stays where it
			// spawned horizontally.
			if (PlayerPrefs.GetInt ("lefty") == 0 && glow_ins != null) {
				glow_ins.transform.position = new Vector3 (2.06f, touch_pos.y, -2.5f);
			}
			if (PlayerPrefs.GetInt ("lefty") == 1 && glow_ins != null) {
				glow_ins.transform.position = new Vector3 (16.77f, touch_pos.y, -2.5f);
			}
		}
	}

	/// <summary>
	/// Ends a touch. Unity's Destroy takes effect at the end of the frame, and after that Unity's
	/// == treats the destroyed clone as null, so the next onTouchBegan passes its null test and
	/// spawns a fresh glow.
	/// </summary>
	void onTouchEnded ()
	{
		Destroy (glow_ins);
		// The band is set to 0, which lies outside the 1 to 19 range the bands produce. The flag
		// gets 1, the same value onTouchBegan gives it.
		if (gameObject.name == "pitch1") {
			Singleton<Manager>.Instance.pitch1 = 1;
			Singleton<Manager>.Instance.pitch_val1 = 0;
		}
		// Same reset for the second bar, on pitch2 and pitch_val2.
		if (gameObject.name == "pitch2") {
			Singleton<Manager>.Instance.pitch2 = 1;
			Singleton<Manager>.Instance.pitch_val2 = 0;
		}
	}

	/// <summary>
	/// A cancelled touch changes nothing, so the glow remains and the band keeps its last value
	/// until onTouchEnded runs.
	/// </summary>
	void onTouchCanceled ()
	{
		
	}
}
