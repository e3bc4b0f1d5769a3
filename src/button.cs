/*
 * Lays out the instrument scene once at start for the player's hand setting and the device screen.
 * It makes several scene objects transparent and places the two string cubes, the two pitch
 * objects and the "deka" object in one of two mirrored layouts chosen by the "lefty" preference.
 * It then slides the camera sideways by an amount picked first from the screen's height-to-width
 * ratio and then from exact resolutions. Its only live touch handler raises the shared
 * Manager.over flag that struna1 reads and clears.
 */
using UnityEngine;
public class button : MonoBehaviour
{
	/// <summary>
	/// The scene must hold objects with these exact names; GameObject.Find gives null otherwise,
	/// and Start then throws at the first use of that field.
	/// </summary>
	GameObject struni_bkg;
	GameObject strunaa1;
	GameObject strunaa2;
	GameObject strunaa_pitch1;
	GameObject strunaa_pitch2;
	GameObject deka;
	Camera mcamera;
	GameObject txt;
	/// <summary>
	/// Pixel height and width of the display's current mode, and their quotient height / width,
	/// used to pick the camera's x.
	/// </summary>
	int screen_H;
	int screen_W;
	float ratio;
	void Start()
	{
		// Unity ignores targetFrameRate while vSyncCount is nonzero, so vSync is turned off first
		// for the 60 fps cap to apply.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		mcamera = (Camera)FindObjectOfType(typeof(Camera));
		txt = GameObject.Find("GUI Text");
		struni_bkg = GameObject.Find("Cube");
		strunaa1 = GameObject.Find("Cube1");
		strunaa2 = GameObject.Find("Cube2");
		strunaa_pitch1 = GameObject.Find("pitch1");
		strunaa_pitch2 = GameObject.Find("pitch2");
		deka = GameObject.Find("deka");
		// Subtracting a color whose only nonzero part is alpha 1 lowers alpha by one and leaves
		// RGB alone, so an opaque material ends at alpha 0. Reading renderer.material gives each
		// renderer its own material copy, so objects sharing the asset are not touched.
		struni_bkg.renderer.material.color -= new Color (0f,0f,0f, 1f);
		strunaa1.renderer.material.color -= new Color (0f,0f,0f, 1f);
		strunaa2.renderer.material.color -= new Color (0f,0f,0f, 1f);
		strunaa_pitch1.renderer.material.color -= new Color (0f, 0f, 0f, 1f);
		strunaa_pitch2.renderer.material.color -= new Color (0f, 0f, 0f, 1f);
		
		// The ratio exceeds 1 only when height is greater than width. Every range below starts at
		// 1.21, so a ratio under 1 can only reach the exact-size tests that list both orders.
		screen_H = Screen.currentResolution.height;
		screen_W = Screen.currentResolution.width;
		// Multiplying by 1.0f forces float division; int division would turn 1920/1080 into 1.
		// Example: 1920 x 1080 gives 1.7778.
		ratio = screen_H*1.0f/screen_W;
		// GetInt returns 0 for a key never set, so a first run takes this layout. Any value other
		// than 0 or 1 skips both branches and leaves every object where the scene put it.
		if (PlayerPrefs.GetInt ("lefty")== 0)// right
		{
			strunaa_pitch1.transform.position = new Vector3 (3.902760f, 10.86922f, -4.130859f);
			strunaa_pitch2.transform.position = new Vector3 (2.177045f, 10.86473f, -4.130859f);
			deka.transform.position = new Vector3 (3.296112f, 11.01366f, -0.5397131f);
			
			strunaa1.transform.position = new Vector3 (10.75488f, 10.50545f, -2.804871f);
			strunaa2.transform.position = new Vector3 (9.008520f, 10.57025f, -2.729506f);
			
			// Only the camera's x changes; y and z are the same in every case. The nine ratio
			// ranges do not overlap, so at most one fires. Ratios in the gaps, such as 1.4 to
			// 1.49, 1.54 to 1.59, below 1.21, or 1.9 and up, leave the camera in place unless an
			// exact size below matches.
			if (	ratio >= 1.7 && ratio<1.9 )
			{
				mcamera.transform.position = new Vector3 (7.0f, 10.96221f, -10f);
			}
			if (	ratio >= 1.67 && ratio<1.7 )
			{
				mcamera.transform.position = new Vector3 (7.319763f, 10.96221f, -10f);
			}
			if (	ratio >= 1.51 && ratio < 1.54 )
			{
				mcamera.transform.position = new Vector3 (7.966654f, 10.96221f, -10f);
			}
			if (	ratio >= 1.63 && ratio < 1.67 )
			{
				mcamera.transform.position = new Vector3 (7.489998f, 10.96221f, -10f);
			}
			if (	ratio >= 1.59 && ratio<1.63 )
			{
				mcamera.transform.position = new Vector3 (7.660232f, 10.96221f, -10f);
			}
			if (	ratio >= 1.49 && ratio< 1.51 )
			{
				mcamera.transform.position = new Vector3 (8.034750f, 10.96221f, -10f);
			}
			if( ratio >= 1.27 &&  ratio < 1.3)
			{
				mcamera.transform.position = new Vector3(9.225879f, 10.96221f, -10f);
			}
			if( ratio >= 1.3 &&  ratio < 1.4 )
			{
				mcamera.transform.position = new Vector3(8.928946f, 10.96221f, -10f);
			}
			if( ratio >= 1.21 && ratio < 1.27 )
			{
				mcamera.transform.position = new Vector3(9.260435f, 10.96221f, -10f);
			}
			
			// The exact-size tests run after the ratio tests, so a match here overwrites the ratio
			// pick. Example: 1920 x 1080 first gets x 7.0 from the 1.7 to 1.9 range, then 7.039377
			// from its own test.
			if( screen_H==3840 &&  screen_W==2160 || screen_H==2160 &&  screen_W==3840)
			{
				mcamera.transform.position = new Vector3(6.990555f, 10.96221f, -10f);
			}
			
			// Any height of 3440 or more at width 2160 matches, including 3840 x 2160, which the
			// test above already set to the same x.
			if(screen_H >= 3440 && screen_W== 2160)
				mcamera.transform.position = new Vector3(6.990555f, 10.96221f, -10f);
			
			if( screen_H==1920 &&  screen_W==1080 || screen_H==1080 &&  screen_W==1920)
			{
				mcamera.transform.position = new Vector3(7.039377f, 10.96221f, -10f);
			}
			if( screen_H==1824 &&  screen_W==1080)
			{
				mcamera.transform.position = new Vector3(7.319763f, 10.96221f, -10f);
			}
			if( screen_H==1600 &&  screen_W==900 )
			{
				mcamera.transform.position = new Vector3(7.013343f, 10.96221f, -10f);
			}
			if( screen_H==1528 &&  screen_W==900)
			{
				mcamera.transform.position = new Vector3(7.251671f, 10.96221f, -10f);
			}
			if( screen_H==2560 &&  screen_W==1440)
			{
				mcamera.transform.position = new Vector3(7.067197f, 10.96221f, -10f);
			}
			if( screen_H==2464 &&  screen_W==1440)
			{
				mcamera.transform.position = new Vector3(7.898562f, 10.96221f, -10f);
			}
			if( screen_H==1280 &&  screen_W==720)
			{
				mcamera.transform.position = new Vector3(7.06637f, 10.96221f, -10f);
			}
			if( screen_H==1184 &&  screen_W==720)
			{
				mcamera.transform.position = new Vector3(7.489998f, 10.96221f, -10f);
			}
			if( screen_H==960 &&  screen_W==540)
			{
				mcamera.transform.position = new Vector3(7.120355f, 10.96221f, -10f);
			}
			if( screen_H==1920 &&  screen_W==1200 || screen_H==1200 &&  screen_W==1920)
			{
				mcamera.transform.position = new Vector3(7.660232f, 10.96221f, -10f);
			}
			if( screen_H==1824 &&  screen_W==1200 || screen_H==1200 &&  screen_W==1824)
			{
				mcamera.transform.position = new Vector3(7.966654f, 10.96221f, -10f);
			}
			if( screen_H==2560 &&  screen_W==1600)
			{
				mcamera.transform.position = new Vector3(7.714224f, 10.96221f, -10f);
			}
			if( screen_H==2404 &&  screen_W==1600)
			{
				mcamera.transform.position = new Vector3(8.03475f, 10.96221f, -10f);
			}
			// Example: 1280 x 800 has ratio 1.6, so the 1.59 to 1.63 range first sets x to
			// 7.660232, then this test replaces it with 7.714224.
			if( screen_H==1280 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(7.714224f, 10.96221f, -10f);
			}
			if( screen_H==1216 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(8.000701f, 10.96221f, -10f);
			}
			if( screen_H==1280 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(7.444284f, 10.96221f, -10f);
			}
			if( screen_H==1184 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(7.898561f, 10.96221f, -10f);
			}
			if( screen_H==1024 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(9.225879f, 10.96221f, -10f);
			}
			if( screen_H==976 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(9.225879f, 10.96221f, -10f);
			}
			if( screen_H==1024 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(8.928946f, 10.96221f, -10f);
			}
			if( screen_H==976 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(9.260435f, 10.96221f, -10f);
			}
			if( screen_H==1024 &&  screen_W==600)
			{
				mcamera.transform.position = new Vector3(7.309312f, 10.96221f, -10f);
			}
			if( screen_H==976 &&  screen_W==600)
			{
				mcamera.transform.position = new Vector3(7.558092f, 10.96221f, -10f);
			}
			if( screen_H==1366 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(7.093361f, 10.96221f, -10f);
			}
			if( screen_H==1304 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(7.217624f, 10.96221f, -10f);
			}
			if( screen_H==1136 &&  screen_W==640)
			{
				mcamera.transform.position = new Vector3(7.120354f, 10.96221f, -10f);
			}
			if( screen_H==960 &&  screen_W==640)
			{
				mcamera.transform.position = new Vector3(8.119128f, 10.96221f, -10f);
			}
			if( screen_H==2048 &&  screen_W==1536)
			{
				mcamera.transform.position = new Vector3(9.009925f, 10.96221f, -10f);
			}
			if( screen_H==854 &&  screen_W==480)
			{
				mcamera.transform.position = new Vector3(7.093361f, 10.96221f, -10f);
			}
			if( screen_H==800 &&  screen_W==600)
			{
				mcamera.transform.position = new Vector3(8.928946f, 10.96221f, -10f);
			}
			if( screen_H==800 &&  screen_W==480)
			{
				mcamera.transform.position = new Vector3(7.471278f, 10.96221f, -10f);
			}
			if( screen_H==800 &&  screen_W==400)
			{
				// 800 x 400 has ratio 2.0, which is outside every range, so this test is the only
				// one that moves the camera.
				mcamera.transform.position = new Vector3(6.526492f, 10.96221f, -10f);
			}
			if( screen_H==480 &&  screen_W==320)
			{
				mcamera.transform.position = new Vector3(8.146126f, 10.96221f, -10f);
			}
		}
		// The left layout mirrors the right one. The pitch objects and deka move to high x, and
		// the two cubes trade spots, so Cube2 takes the place Cube1 has in the right layout.
		// struna1 pairs each cube with the animation of the string at that spot.
		if (PlayerPrefs.GetInt ("lefty")== 1)//left
		{
			strunaa_pitch1.transform.position = new Vector3 (15.08518f, 10.86922f, -4.130859f);
			strunaa_pitch2.transform.position = new Vector3 (16.83193f, 10.86473f, -4.130859f);
			deka.transform.position = new Vector3 (16.30014f, 11.01366f, -0.5397131f);
			strunaa2.transform.position = new Vector3 (10.75488f, 10.50545f, -2.804871f);
			strunaa1.transform.position = new Vector3 (9.008520f, 10.57025f, -2.729506f);

			// Camera x values here are larger than in the right layout; the same non-overlapping
			// ranges and the same overwrite order apply.
			if (	ratio >= 1.7 && ratio<1.9 )
			{
				mcamera.transform.position = new Vector3 (11.81906f, 10.96221f, -10.0f);
			}
			if (	ratio >= 1.67 && ratio<1.7 )
			{
				mcamera.transform.position = new Vector3 (11.41698f, 10.96221f, -10.0f);
			}
			if (	ratio >= 1.51 && ratio < 1.54 )
			{
				mcamera.transform.position = new Vector3 (10.80413f, 10.96221f, -10.0f);
			}
			if (	ratio >= 1.63 && ratio < 1.67 )
			{
				mcamera.transform.position = new Vector3 (11.31483f, 10.96221f, -10.0f);
			}
			if (	ratio >= 1.59 && ratio<1.63 )
			{
				mcamera.transform.position = new Vector3 (11.17865f, 10.96221f, -10.0f);
			}
			if (	ratio >= 1.49 && ratio< 1.51 )
			{
				mcamera.transform.position = new Vector3 (10.77008f, 10.96221f, -10.0f);
			}
			if( ratio >= 1.27 &&  ratio < 1.3)
			{
				mcamera.transform.position = new Vector3(9.773506f, 10.96221f, -10f);
			}
			if( ratio >= 1.3 &&  ratio < 1.4 )
			{
				mcamera.transform.position = new Vector3(9.959622f, 10.96221f, -10f);
			}
			if( ratio >= 1.21 && ratio < 1.27 )
			{
				mcamera.transform.position = new Vector3(9.714632f, 10.96221f, -10f);
			}
			
			// Unlike the right layout, only 3840 high by 2160 wide is tested here; the swapped
			// order matches no test in this branch.
			if( screen_H==3840 &&  screen_W==2160)
			{
				mcamera.transform.position = new Vector3(11.81906f, 10.96221f, -10f);
			}
			
			// 3840 x 2160 also passes this test, so its final x is 11.1446, not the 11.81906 set
			// just above.
			if(screen_H >= 3440 && screen_W== 2160)
				mcamera.transform.position = new Vector3(11.1446f, 10.96221f, -10f);
			
			if( screen_H==1920 &&  screen_W==1080 || screen_H==1080 &&  screen_W==1920)
			{
				mcamera.transform.position = new Vector3(11.78976f, 10.96221f, -10f);
			}
			if( screen_H==1824 &&  screen_W==1080)
			{
				mcamera.transform.position = new Vector3(11.41698f, 10.96221f, -10f);
			}
			if( screen_H==1920 &&  screen_W==1200 || screen_H==1200 &&  screen_W==1920)
			{
				mcamera.transform.position = new Vector3(11.17865f, 10.96221f, -10f);
			}
			if( screen_H==1824 &&  screen_W==1200 || screen_H==1200 &&  screen_W==1824)
			{
				mcamera.transform.position = new Vector3(10.80413f, 10.96221f, -10f);
			}
			if( screen_H==1600 &&  screen_W==900)
			{
				mcamera.transform.position = new Vector3(11.75745f, 10.96221f, -10f);
			}
			if( screen_H==1528 &&  screen_W==900)
			{
				mcamera.transform.position = new Vector3(11.55316f, 10.96221f, -10f);
			}
			if( screen_H==2560 &&  screen_W==1600)
			{
				mcamera.transform.position = new Vector3(11.16938f, 10.96221f, -10f);
			}
			if( screen_H==2404 &&  screen_W==1600)
			{
				mcamera.transform.position = new Vector3(10.77008f, 10.96221f, -10f);
			}
			if( screen_H==2560 &&  screen_W==1440)
			{
				mcamera.transform.position = new Vector3(11.79351f, 10.96221f, -10f);
			}
			if( screen_H==2464 &&  screen_W==1440)
			{
				mcamera.transform.position = new Vector3(10.94032f, 10.96221f, -10f);
			}
			if( screen_H==1280 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(11.16938f, 10.96221f, -10f);
			}
			if( screen_H==1216 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(10.87222f, 10.96221f, -10f);
			}
			if( screen_H==1280 &&  screen_W==720)
			{
				mcamera.transform.position = new Vector3(11.82079f, 10.96221f, -10f);
			}
			if( screen_H==1184 &&  screen_W==720)
			{
				mcamera.transform.position = new Vector3(11.31483f, 10.96221f, -10f);
			}
			if( screen_H==1280 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(11.38652f, 10.96221f, -10f);
			}
			if( screen_H==1184 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(10.94032f, 10.96221f, -10f);
			}
			if( screen_H==1024 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(9.773506f, 10.96221f, -10f);
			}
			if( screen_H==976 &&  screen_W==800)
			{
				mcamera.transform.position = new Vector3(9.646538f, 10.96221f, -10f);
			}
			if( screen_H==1024 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(9.959622f, 10.96221f, -10f);
			}
			if( screen_H==976 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(9.714632f, 10.96221f, -10f);
			}
			if( screen_H==1024 &&  screen_W==600)
			{
				mcamera.transform.position = new Vector3(11.54161f, 10.96221f, -10f);
			}
			if( screen_H==976 &&  screen_W==600)
			{
				mcamera.transform.position = new Vector3(11.21269f, 10.96221f, -10f);
			}
			if( screen_H==1366 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(11.72773f, 10.96221f, -10f);
			}
			if( screen_H==1304 &&  screen_W==768)
			{
				mcamera.transform.position = new Vector3(11.45102f, 10.96221f, -10f);
			}
			if( screen_H==1136 &&  screen_W==640)
			{
				mcamera.transform.position = new Vector3(11.75875f, 10.96221f, -10f);
			}
			if( screen_H==960 &&  screen_W==640)
			{
				mcamera.transform.position = new Vector3(10.79715f, 10.96221f, -10f);
			}
			if( screen_H==2048 &&  screen_W==1536)
			{
				mcamera.transform.position = new Vector3(9.928603f, 10.96221f, -10f);
			}
			if( screen_H==960 &&  screen_W==540)
			{
				mcamera.transform.position = new Vector3(11.82079f, 10.96221f, -10f);
			}
			if( screen_H==854 &&  screen_W==480)
			{
				mcamera.transform.position = new Vector3(11.75875f, 10.96221f, -10f);
			}
			if( screen_H==800 &&  screen_W==600)
			{
				mcamera.transform.position = new Vector3(10.02167f, 10.96221f, -10f);
			}
			if( screen_H==800 &&  screen_W==480)
			{
				mcamera.transform.position = new Vector3(11.44856f, 10.96221f, -10f);
			}
			if( screen_H==800 &&  screen_W==400)
			{
				mcamera.transform.position = new Vector3(12.41016f, 10.96221f, -10f);
			}
			if( screen_H==480 &&  screen_W==320)
			{
				mcamera.transform.position = new Vector3(10.79715f, 10.96221f, -10f);
			}
		}
	}
	/// <summary>
	/// touchInput sends this when a touch begins on this object. Raising the shared flag lets
	/// struna1 sound a string cube that this finger then slides onto.
	/// </summary>
	void onTouchBegan()
	{
		Singleton<Manager>.Instance.over = true;	
	}
	/// <summary>
	/// The move, end and cancel handlers are empty, so those touch phases on this object leave
	/// Manager.over unchanged.
	/// </summary>
	void onTouchMoved()
	{
		
	}
	void onTouchEnded()
	{
	}
	void onTouchCanceled()
	{
		
	}
}
