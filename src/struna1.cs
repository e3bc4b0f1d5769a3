/*
 * Sounds a string and plays its animation when a finger slides onto one of the two string cubes.
 * touchInput delivers the touch messages. Manager.over, also raised by button, goes up when a
 * touch begins, ends or is canceled and down after one pluck, so a sweep sounds a string once
 * until the flag is raised again. The clip played is the AudioSource at the Manager's pitch index
 * for that cube.
 */
using UnityEngine;

public class struna1 : MonoBehaviour
{
	GameObject sstruna1;
	GameObject sstruna2;
	AudioSource str1;
	AudioSource str2;
	AudioSource[] aSources;
	bool play_animation;


	void Start()
	{
		sstruna1 = GameObject.Find("struni_dombra1");
		sstruna2 = GameObject.Find("struni_dombra2");
		// Each scene start resets both pitch indexes to the first source. pitch_val1 and
		// pitch_val2 index aSources, so any code that changes them must keep them below the number
		// of AudioSources on this object.
		Singleton<Manager>.Instance.pitch_val1 = 0;
		Singleton<Manager>.Instance.pitch_val2 = 0;
		Singleton<Manager>.Instance.pitch1 = 1;
		Singleton<Manager>.Instance.pitch2 = 1;
		aSources = GetComponents<AudioSource>();
	}

	void onTouchBegan()
	{
		Singleton<Manager>.Instance.over = true;
			Debug.Log("began  "+name);
	}

	void onTouchMoved()
	{
		if(PlayerPrefs.GetInt ("lefty") == 0)
		{
			if(Singleton<Manager>.Instance.over &&  name == "Cube1")
			{

				str1 = aSources[Singleton<Manager>.Instance.pitch_val1];
				str1.volume = 1.0f;
				// Stop then Play restarts the clip from its beginning, even while it is still
				// ringing.
				str1.Stop();
				str1.Play();					
				sstruna1.animation.Stop("struna");
				sstruna1.animation.Play("struna");
				play_animation = true;


				Singleton<Manager>.Instance.over = false;
				
			}
			if(Singleton<Manager>.Instance.over  &&  name == "Cube2")
			{

				str2 = aSources[Singleton<Manager>.Instance.pitch_val2];
				str2.volume = 1.0f;
				str2.Stop();
				str2.Play();				
				sstruna2.animation.Stop("struna2");
				sstruna2.animation.Play("struna2");
				Singleton<Manager>.Instance.over = false;	
			}
			
		}
		if(PlayerPrefs.GetInt ("lefty") ==1)
		{
			// In the left layout the cubes trade places, so Cube2 drives sstruna1's animation
			// while keeping its own pitch index.
			if(Singleton<Manager>.Instance.over && name == "Cube2")  
			{
				
				str2 = aSources[Singleton<Manager>.Instance.pitch_val2];
				str2.volume = 1.0f;
				str2.Stop();
				str2.Play();					
				sstruna1.animation.Stop("struna");
				sstruna1.animation.Play("struna");
				play_animation = true;

				Singleton<Manager>.Instance.over = false;
				
			}
			if(Singleton<Manager>.Instance.over && name == "Cube1") 
			{
				
				str1 = aSources[Singleton<Manager>.Instance.pitch_val1];
				str1.volume = 1.0f;
				str1.Stop();
				str1.Play();				
				sstruna2.animation.Stop("struna2");
				sstruna2.animation.Play("struna2");
				Singleton<Manager>.Instance.over = false;	
			}			
		}	
	}
	void onTouchEnded()
	{
		Singleton<Manager>.Instance.over = true;
	}

	void onTouchCanceled()
	{
		Singleton<Manager>.Instance.over = true;
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			AutoFade.LoadLevel("menu", 0.5f, 0.5f, Color.black);
		}
	}



	void OnApplicationQuit()
	{
		
		// The reset is saved on quit so the next launch shows the menu logo again.
		PlayerPrefs.SetInt("logo", 0);
		PlayerPrefs.Save();
	}

}
