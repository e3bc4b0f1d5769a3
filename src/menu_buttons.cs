/*
 * Runs the start menu. It shows the logo only while the "logo" preference is 0, shows whichever
 * left or right marker matches "lefty", and on touches either flips "lefty" or starts the "play"
 * scene. The "lefty" value it stores is what button and struna1 read when the play scene starts.
 */
using UnityEngine;

public class menu_buttons : MonoBehaviour 
{
	GameObject left_b;
	GameObject right_b;
	GameObject logo;
	// Use this for initialization
	void Start()
	{
		left_b = GameObject.Find("left");
		right_b = GameObject.Find("right");
		logo = GameObject.Find("logo_white");
		// The logo is hidden first and shown only for 0, which GetInt also returns for a missing
		// key. Play sets the key to 1, so returning to the menu later hides the logo.
		logo.renderer.enabled = false;
		if(PlayerPrefs.GetInt("logo") == 0)
		{
			logo.renderer.enabled = true;
		}
		if(PlayerPrefs.GetInt("lefty") == 0)
		{
			left_b.renderer.enabled = false;
			right_b.renderer.enabled = true;
			Debug.Log("right btn ");
		}
		if(PlayerPrefs.GetInt("lefty") == 1)
		{
			left_b.renderer.enabled = true;
			right_b.renderer.enabled = false;
			Debug.Log("left btn ");
		}
		
		
	}
	void onTouchBegan()
	{

		// name is the GameObject this component sits on, so one script acts as different buttons.
		// Both the left and right buttons flip the setting: 1 becomes 0, and any other value
		// becomes 1.
		if(name == "left_btn")
		{
			if(PlayerPrefs.GetInt("lefty") == 1)//left
			{
				left_b.renderer.enabled = false;
				right_b.renderer.enabled = true;
				PlayerPrefs.SetInt("lefty", 0);
			}
			else
			{
				left_b.renderer.enabled = true;
				right_b.renderer.enabled = false;
				PlayerPrefs.SetInt("lefty", 1);
			}
		}
		if(name == "right_btn")
		{
			if(PlayerPrefs.GetInt("lefty")== 1)
			{
				left_b.renderer.enabled = false;
				right_b.renderer.enabled = true;
				PlayerPrefs.SetInt("lefty", 0);
				Debug.Log("buttons "+ PlayerPrefs.GetInt("lefty"));
			
			}
			else
			{
				left_b.renderer.enabled = true;
				right_b.renderer.enabled = false;
				PlayerPrefs.SetInt("lefty", 1);
				Debug.Log("buttons "+ PlayerPrefs.GetInt("lefty"));
				
			}
		}
		if(name == "play_btn")
		{
			Debug.Log("play ");
			PlayerPrefs.SetInt("logo", 1);
			AutoFade.LoadLevel("play", 0.5f, 0.5f, Color.black);
		}
	}
	void onTouchMoved()
	{
		
	}
	void onTouchEnded()
	{
	}
	void onTouchCanceled()
	{
		
	}
	void Update()
	{
		// The Android back key reports Escape. The logo key is reset before quitting so the next
		// launch shows the logo.
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			PlayerPrefs.SetInt("logo", 0);
			Application.Quit();
		}
	}
	 
}
