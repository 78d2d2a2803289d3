/*
 * Draws a car showcase screen with immediate-mode GUI. The upper area shows the selected car's
 * image for the chosen colour, with optional headlight overlays, and a button grid below plays
 * that car's sounds and toggles its state. indis picks the entry in arabalar. The colour, light
 * and lock flags persist between OnGUI passes and decide what is drawn next. Start and Update are
 * empty, so all the work happens in OnGUI.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mainSystem : MonoBehaviour 
{
	/// <summary>
	/// The light buttons clear one headlight flag when toggling the other, so those buttons never
	/// leave both on. yesil, redd and blue pick the car image variant.
	/// </summary>
	public bool farKisa, farUzun, yesil, redd, blue, locked;
	/// <summary>
	/// Recomputed in every OnGUI pass. screenx is a quarter of the screen width, using integer
	/// division, and screeny is two thirds of it. For example, a width of 1202 gives 300 and 200.
	/// </summary>
	public float screenx, screeny;
	public Texture2D bg;
	public Texture2D carTexture;
	public Texture2D background;
	public GUISkin skinn;

	/// <summary>
	/// The arrow buttons keep this between 0 and 6, so arabalar needs at least seven entries.
	/// </summary>
	public int indis;

	public Texture2D iconGaz, iconCalistir, arrowUp, arrowDown, kornaicon, iconred, icongreen, iconblue, iconalarm,
	iconkilit, iconkilitKapali, iconkilitAcik, iconfar1, iconfar2, frenYap, flasor;

	public AudioSource kaynak,kornaKaynak,gazKaynak,kilitKaynak,isikKaynak,buttonKaynak;
	public AudioClip isikSes,buttonSes;

	[System.Serializable]
	public struct arabaTurleri{
		public string isim;
		public Texture2D arabaResmiYesil;
		public Texture2D arabaResmiKirmizi;
		public Texture2D arabaResmiMavi;
		public Texture2D farKisaResim,farUzunResim;
		public AudioClip arabaMotor,kornaSesi,gazSesi,lockSes;

	}

	public arabaTurleri[] arabalar;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	/// <summary>
	/// Horizontal offset of the car image. A car change sets it to +500 or -500 so the new car
	/// slides in from that side.
	/// </summary>
	public float pos;

	void OnGUI()
	{
		GUI.skin = skinn;

		// If several colour flags are true, later checks win: blue over red over green. If none is
		// true, carTexture keeps its last value.
		if(yesil)
		{
			carTexture = arabalar[indis].arabaResmiYesil; 
		}
		if(redd)
		{
			carTexture = arabalar[indis].arabaResmiKirmizi; 
		}
		if(blue)
		{
			carTexture = arabalar[indis].arabaResmiMavi; 
		}
		if(!locked)
		{
			iconkilit = iconkilitAcik;
		}
		if(locked)
		{
			iconkilit = iconkilitKapali;
		}

		screenx = Screen.width/4;
		screeny = screenx*2/3;

		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), background);
		// The group clips the car drawing to the area above the bottom panel, which is screenx*2
		// tall. A width of 1200 gives a 600-pixel panel.
		GUI.BeginGroup(new Rect(0,0,Screen.width, Screen.height - (screenx*2)));
		GUI.DrawTexture(new Rect(pos,0,Screen.width,Screen.height - (screenx*2)),carTexture, ScaleMode.ScaleToFit);

		if(farKisa)
		{
			GUI.DrawTexture(new Rect(pos,0,Screen.width,Screen.height - (screenx*2)),arabalar[indis].farKisaResim, ScaleMode.ScaleToFit);
		}	

		if(farUzun)
		{
			GUI.DrawTexture(new Rect(pos,0,Screen.width,Screen.height - (screenx*2)),arabalar[indis].farUzunResim, ScaleMode.ScaleToFit);
		}

		GUI.EndGroup();
		GUI.DrawTexture(new Rect(0,Screen.height - (screenx*2),Screen.width,(screenx*2)), bg);

		// The colour buttons form a column at the right edge, each screeny/1.5 wide. Their tops
		// sit at screeny*3, *2 and *1 above the bottom, so with screeny 200 they are about 133
		// pixels each, at H-600, H-400 and H-200.
		if(GUI.Button(new Rect(Screen.width - screeny/1.5f,(Screen.height - screeny*3), screeny/1.5f, screeny/1.5f),iconred))
		{
			buttonKaynak.GetComponent<AudioSource>().PlayOneShot(buttonSes);

			yesil = false;
			redd = true;
			blue = false;
		}
		if(GUI.Button(new Rect(Screen.width - screeny/1.5f,(Screen.height - screeny*2), screeny/1.5f, screeny/1.5f),icongreen))
		{
			buttonKaynak.GetComponent<AudioSource>().PlayOneShot(buttonSes);

			yesil = true;
			redd = false;
			blue = false;
		} 

		if(GUI.Button(new Rect(Screen.width - screeny/1.5f,(Screen.height - screeny), screeny/1.5f, screeny/1.5f),iconblue))
		{
			buttonKaynak.GetComponent<AudioSource>().PlayOneShot(buttonSes);

			yesil = false;
			redd = false;
			blue = true;
		} 



		// Colour and lights reset even when indis is already at its limit, but pos only changes
		// when the car actually changes.
		if(GUI.Button(new Rect(0,(Screen.height - screeny*3), screeny/1.5f, screeny/1.5f),arrowUp))
		{
			buttonKaynak.GetComponent<AudioSource>().PlayOneShot(buttonSes);

			yesil = false;
			redd = true;
			blue = false;
			farKisa = false;
			farUzun = false;
			if(indis < 6)
			{
				indis++;
				pos = 500;
			}		
		}
		if(GUI.Button(new Rect(0,(Screen.height - screeny*2), screeny/1.5f, screeny/1.5f),arrowDown))
		{
			buttonKaynak.GetComponent<AudioSource>().PlayOneShot(buttonSes);

			yesil = false;
			redd = true;
			blue = false;
			farKisa = false;
			farUzun = false;
			if(indis > 0)
			{
				indis--;
				pos = -500;
			}
		}

		// pos eases toward 0 once a frame, at the repaint.
		if((pos > 0 || pos < 0) && Event.current.type == EventType.Repaint)
		{
			// With deltaTime 0.016, t is 0.056, so 500 becomes about 472 on the first frame.
			pos = Mathf.Lerp(pos, 0, Time.deltaTime * 3.5f); 
		}

		// The three grid columns are centred in quarter-width cells that start half a cell in. For
		// example, with screenx 300 and screeny 200, the left column starts at x = 150 + 50 = 200,
		// and each following column adds 300.
		GUI.Button(new Rect((screenx/2) + ((screenx - screeny) / 2),(Screen.height - screeny*3), screeny, screeny), iconalarm);

		if(GUI.Button(new Rect((screenx/2) + screenx + ((screenx - screeny) / 2),(Screen.height - screeny*3), screeny, screeny), iconGaz))
		{
			gazKaynak.GetComponent<AudioSource>().PlayOneShot(arabalar[indis].gazSesi);
		}
		GUI.Button(new Rect((screenx/2) + (screenx*2) + ((screenx - screeny) / 2),(Screen.height - screeny*3), screeny, screeny), frenYap);
			

		
		// Flipping locked here changes which lock icon the next OnGUI pass shows.
		if(GUI.Button(new Rect((screenx/2) + ((screenx - screeny) / 2),(Screen.height - screeny*2), screeny, screeny), iconkilit))
		{
			kilitKaynak.GetComponent<AudioSource>().PlayOneShot(arabalar[indis].lockSes);
			locked = !locked;
		}

		if(GUI.Button(new Rect((screenx/2) + screenx + ((screenx - screeny) / 2),(Screen.height - screeny*2), screeny, screeny), iconCalistir))
		{
			kaynak.GetComponent<AudioSource>().PlayOneShot(arabalar[indis].arabaMotor);
		}
		
		GUI.Button(new Rect((screenx/2) + (screenx*2) + ((screenx - screeny) / 2),(Screen.height - screeny*2), screeny, screeny), flasor);
		
		if(GUI.Button(new Rect((screenx/2) + ((screenx - screeny) / 2),(Screen.height - screeny), screeny, screeny), iconfar2))
		{
			isikKaynak.GetComponent<AudioSource>().PlayOneShot(isikSes);
			farKisa = !farKisa;
			farUzun = false;
		}		
		if(GUI.Button(new Rect((screenx/2) + screenx + ((screenx - screeny) / 2),(Screen.height - screeny), screeny, screeny), kornaicon))
		{
			kornaKaynak.GetComponent<AudioSource>().PlayOneShot(arabalar[indis].kornaSesi);
		}	
		if(GUI.Button(new Rect((screenx/2) + (screenx*2) + ((screenx - screeny) / 2),(Screen.height - screeny), screeny, screeny), iconfar1))
		{
			isikKaynak.GetComponent<AudioSource>().PlayOneShot(isikSes);
			farKisa = false;
			farUzun = !farUzun;
		}
	}
}
