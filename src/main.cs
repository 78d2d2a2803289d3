/*
 * Runs one play session from a single MonoBehaviour that sits on an object carrying a Camera,
 * AudioSource, BoxCollider and CharacterController. It moves and optionally rotates that object,
 * fires a ball prefab along the mouse ray on click, and chains level prefabs forward along z.
 * Awake restores language, tutorial, music and sound choices from PlayerPrefs, and Start caches
 * starting values and preloads an interstitial. Update then fades NGUI panels, runs the countdown
 * that enables shooting, and handles game over when balls run out, including ad counting and
 * best-score storage. Handlers such as pauseGame, resumeGame, music and sound only flip shared
 * flags that Update reads on the next frame.
 */
using UnityEngine;
using System;


public class main : MonoBehaviour {
	/// <summary>
	/// Threshold for the stored "reklamGosterimi" counter: the interstitial is shown only once that
	/// counter has reached this value; otherwise the counter is incremented.
	/// </summary>
	public int reklamGelmeOlasilik;

	public bool ADSTestMode;
	public string AdmobInterstitialID;
	public string AdmobBanner;

	public string TestDeviceID;
	
	/// <summary>
	/// When true, Update spins the object by rotateDirection degrees per second; when false, it
	/// eases back toward a fixed rotation.
	/// </summary>
	public bool rotate;
	/// <summary>
	/// Gates both the translation and the countdown of levelCreateTime.
	/// </summary>
	public bool moveActive;
	/// <summary>
	/// Set by the countdown in Update and by resumeGame; cleared by pauseGame. A click only fires
	/// while it is true.
	/// </summary>
	public bool shotActive;
	public bool tutorial;

	public bool gamePaused;
	/// <summary>
	/// Set by hoverPause and cleared by hoverDeactive, so a click made while hovering does not fire
	/// a ball.
	/// </summary>
	public bool mouseHoverActive;
	/// <summary>
	/// One-shot latch so best scores are written only once per game over.
	/// </summary>
	public bool calculateBest;

	public GameObject[] ballPrefab;
	public int ballSelect;
	public Vector3 force;
	public GameObject aa;
	/// <summary>
	/// Direction of travel in local space (Transform.Translate's default), scaled by speed and
	/// deltaTime.
	/// </summary>
	public Vector3 hareket;
	public float speed;
	public Vector3 rotateDirection;

	/// <summary>
	/// Counts down while moving; at zero it raises levelCreate. levelCreateSave holds its starting
	/// value for resets and also serves as the score panel's fade-in rate.
	/// </summary>
	public float levelCreateTime;
	public float levelCreateSave;

	public int geriSayim;
	/// <summary>
	/// Countdown value that drops 0.9 per second. Each one-unit band ([3,∞), [2,3), [1,2), [0,1))
	/// selects a different countdown image.
	/// </summary>
	public float geriSayimby;
	public UIPanel geriSayimPanel;
	public UILabel geriSayimLabel;

	public Color fogColorHard;
	public Color fogColorArea;

	/// <summary>
	/// Passed to the integer Random.Range, whose max is exclusive, so 3 and 8 pick prefab indices 3
	/// to 7. With 0 and 0, index 0 is returned.
	/// </summary>
	public int levelRandomMin;
	public int levelRandomMax;
	public GameObject[] levelPrefab;
	/// <summary>
	/// Must reference a level before the first spawn, because each new level is placed levelArea
	/// further along z from this one and then replaces it.
	/// </summary>
	public GameObject curLevel;

	public float forceBall;

	public AudioSource audioSource;
	public AudioClip putBall;

	public float levelArea;

	/// <summary>
	/// Decremented per shot. Below 1 it starts the game-over path, and the label shows negatives as
	/// 0.
	/// </summary>
	public int ballNum;
	public float scoreNum;

	public UILabel ballsLabel;
	public UILabel scoreLabel;

	public UIPanel scrPanel;

	/// <summary>
	/// Frame counter for an opening burst of levels. Each frame while it is 0 or more it is
	/// decremented, and a level spawns when the new value is 0 to 9. For example, a start of 12
	/// gives two idle frames, then ten spawns, then it stops at -1.
	/// </summary>
	public int levelinto;

	//Game Over
	public UIPanel blood;
	public UILabel yourdistance;
	public UIPanel gameOverPanel;

	//pause screen
	public UIPanel pausePanel;
	public UIPanel pauseButPanel;


	//lose sound
	public bool loseSound;
	public AudioClip loseGame;

	/// <summary>
	/// Incremented on every spawn. Each increment is seen by the prefab-range switch at the end of
	/// the same frame.
	/// </summary>
	public int levelCounter;
	public int playerLevelNum;

	/// <summary>
	/// Start sets maxSayi to the last entry above 10 in array order; if no entry is above 10, it
	/// keeps its inspector value.
	/// </summary>
	public int[] sayilar;
	public int maxSayi;

	//yildiz sistemi ---------------------------------------------------------------------------------
	public UISprite star;
	/// <summary>
	/// While positive, the star is drawn one unit larger on each axis than starScale; when it
	/// expires, the saved scale is restored.
	/// </summary>
	public float starTime;
	public Vector3 starScale;
	//yildiz sistemi ---------------------------------------------------------------------------------

	//set languages
	public bool lang;

	//game over ve ana menu buttonları için kullanılacak texler
	public UILabel resum,resGam,exitMenu,
					soldBall,skorLab,eniyi,
					resGameSold,menuGameSold;
	
	/// <summary>
	/// Turkish texts assigned to the labels by setTurkish.
	/// </summary>
	public string yeniden,anamenu,devam,
					toptukendi,skorr,eniyiskor,
					basla;
	//Language fuctions-------------------------------------------------


	//wait create level and end game
	public bool levelCreate;
	/// <summary>
	/// Delay, counted down once balls run out; the game-over effects start when it drops below
	/// zero.
	/// </summary>
	public float waitEndBall;
	/// <summary>
	/// When it runs out, the banner is hidden once, guarded by the bannerclose latch.
	/// </summary>
	public float waitbanner;

	public float[] bestScores;
	public float yourBestScore;

	//sound---------------------------------------------------------------
	public bool musicActive;
	public bool soundActive;

	public AudioSource soundsSource;
	//sound---------------------------------------------------------------
	public bool adActive;
	public bool adCheck;

	public int randomNum;
	/// <summary>
	/// Set after an interstitial is shown so that this scene never requests a second one.
	/// </summary>
	public bool reklamaktif;

	public int reklamihtimali;

	public int tutorialIndex;
	/// <summary>
	/// SetNextTutorial reads indices 0 to 4, so at least five entries are needed.
	/// </summary>
	public string[] tutorialinfo;
	public UILabel infolabel;
	public UISprite tutorialicon;
	public UISprite[] tutorialimages;

	public UILabel tutorialbut;
	public UIPanel tutorialPanel;
	/// <summary>
	/// While true, movement, the countdown and shooting are all held back and the tutorial panel is
	/// not faded out.
	/// </summary>
	public bool tutorialPanelActive;

	public bool bannerclose;
	public UISprite[] gerisayimimg;

	public bool resetGame;

	/// <summary>
	/// Latch so the show-or-count ad decision happens once per game over.
	/// </summary>
	public bool gosterilmedi;

	/// <summary>
	/// Seconds since load, counted up to 10 and then held.
	/// </summary>
	public float reklamkapatmasuresi;

	void Awake(){

		randomNum=UnityEngine.Random.Range(0,3);

		// GetInt returns 0 for a missing key, so a first run falls to English.
		if(PlayerPrefs.GetInt("langueSave")==0){
			lang=false;
			setEnglish();
			
		}

		// 0 means the tutorial has not been finished; SetNextTutorial stores 1 when it ends.
		if(PlayerPrefs.GetInt("tutorialEnabled")==0){
			tutorialPanelActive=true;
			tutorialPanel.alpha=1;
			pauseButPanel.alpha=0;
		}else{
			tutorialPanelActive=false;
		}
		if(PlayerPrefs.GetInt("langueSave")==1){
			lang=true;
			setTurkish();
			
		}

		//musicActivity-------------------------------------------------------------
		if(PlayerPrefs.GetInt("musicSave")==1){
			musicActive=true;
		}
		if(PlayerPrefs.GetInt("musicSave")==0){
			musicActive=false;
		}
		//soundActivity-------------------------------------------------------------
		if(PlayerPrefs.GetInt("soundActive")==1){
			soundActive=true;
		}
		if(PlayerPrefs.GetInt("soundActive")==0){
			soundActive=false;
		}
		//music settings--------------------------------------------------------
		if(musicActive){
			soundsSource.enabled=true;
		}else{
			soundsSource.enabled=false;
		}
		//sound settings--------------------------------------------------------
		if(soundActive){
			// A disabled AudioSource plays nothing, including PlayOneShot calls.
			GetComponent<AudioSource>().enabled=true;
		}else{
			GetComponent<AudioSource>().enabled=false;
		}

		// This runs after the panel state was chosen above, so a reset only affects the next load.
		if(resetGame){
			PlayerPrefs.SetInt("tutorialEnabled",0);
		}
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
		    }


	void Start () {


	 reklamihtimali=UnityEngine.Random.Range(0,3);

		// Captured so that Update can restore the star after its animation.
		starScale=star.transform.localScale;
		levelCreateSave=levelCreateTime;
		scrPanel.alpha=0;
		ballsLabel.font.CalculatePrintedSize(ballsLabel.text,false,UIFont.SymbolStyle.None);
		// Points the shot sound at this object's AudioSource, so it follows soundActive.
		audioSource=transform.GetComponent<AudioSource>();

		for (int i=0; i<sayilar.Length;i++){
			if(10<sayilar[i]){
				maxSayi=sayilar[i];
			}
		}

UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));

// The ad manager is initialised first, then an interstitial is preloaded for the game-over branch.
UM_AdManager.Init();
UM_AdManager.LoadInterstitialAd();


	}



	void Update () {

	// Stops counting at about 10 seconds.
	if(reklamkapatmasuresi<10){
		reklamkapatmasuresi+=Time.deltaTime;
	}

	// Once the timer passes 0.5 and it never decreases, the first branch matches on every later
	// frame, so HideBanner is called every frame.
	if(reklamkapatmasuresi>0.5f && reklamkapatmasuresi>0.1f){
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
	}
	else if(reklamkapatmasuresi>1f && reklamkapatmasuresi>1.3f){
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
	}
	else if(reklamkapatmasuresi>2f && reklamkapatmasuresi>2.2f){
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
	}
	else if(reklamkapatmasuresi>3f && reklamkapatmasuresi>3.2f){
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
	}
	else if(reklamkapatmasuresi>5f && reklamkapatmasuresi>5.2f){
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
	}
	else if(reklamkapatmasuresi>7f && reklamkapatmasuresi>7.2f){
		UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
	}

	//tutorial info----------------------------------------------------------------
		if(!tutorialPanelActive){
			// At 2.2 alpha per second, a fully visible panel fades out in about 0.45 s.
			tutorialPanel.alpha-=Time.deltaTime*2.2f;
		}
		
	//tutorial info----------------------------------------------------------------

		//platform movement-----------------------------------------------------

			
			//platform move-----------------------------------------------------
			if(moveActive && !tutorialPanelActive){
				transform.Translate(hareket*speed*Time.deltaTime);
				levelCreateTime-=Time.deltaTime;
				if(levelCreateTime<=0){
					levelCreate=true;
				}
			}
			//platform move-----------------------------------------------------

			//platform rotation-------------------------------------------------
			if(rotate){
				transform.Rotate(rotateDirection*Time.deltaTime);
			}else{
				// Slerp at 20 times deltaTime moves most of the way back within a few frames.
				transform.rotation=Quaternion.Slerp(transform.rotation,new Quaternion(0,0,0,0.1f),Time.deltaTime*20);
			}
			//platform rotation---------------------------------------------------

			//platform movement-----------------------------------------------------
		//banner show--------------------------------------------------------------
		if(waitbanner>0){
			waitbanner-=Time.deltaTime;
		}
		
		if(waitbanner<=0&& !bannerclose){
			bannerclose=true;
			UM_AdManager.HideBanner (PlayerPrefs.GetInt("banid"));
		}
		//banner show--------------------------------------------------------------

		//star animation---------------------------------------------------
		if(starTime>0){
			starTime-=Time.deltaTime;
			starAnimation();
		}else{
			star.transform.localScale=starScale;
		}
		//star animation---------------------------------------------------

		//mainPanel scr------------------------------------------------------------
		if(scrPanel.alpha<1 && !tutorial && !gamePaused){
			// For example, levelCreateSave 5 fades the panel in over 0.2 s.
			scrPanel.alpha+=Time.deltaTime*levelCreateSave;
		}
		//mainPanel scr------------------------------------------------------------

		//pause game-------------------------------------------------------------
		if(gamePaused){
			pausePanel.alpha+=Time.deltaTime*3.7f;
			scrPanel.alpha-=Time.deltaTime*3.7f;
			geriSayimPanel.alpha=0;
			pauseButPanel.alpha-=Time.deltaTime*4.5f;
			// The pause panel grows toward full scale while shown and shrinks back to half scale
			// when hidden.
			pausePanel.transform.localScale=Vector3.Slerp(pausePanel.transform.localScale,new Vector3(1.0f,1.0f,1.0f),Time.deltaTime*4.5f);
		
		}else{
			pausePanel.alpha-=Time.deltaTime*4.5f;
			scrPanel.alpha+=Time.deltaTime*4.5f;
			if(!tutorialPanelActive){
				pauseButPanel.alpha+=Time.deltaTime*4.5f;
			}
			pausePanel.transform.localScale=Vector3.Slerp(pausePanel.transform.localScale,new Vector3(0.5f,0.5f,0.5f),Time.deltaTime*4.5f);
			// pauseGame disables the controller; this line turns it back on every unpaused frame,
			// whereas the BoxCollider waits for resumeGame.
			GetComponent<CharacterController>().enabled=true;
		
		}
		//pause game-------------------------------------------------------------

		//skor gostergesi---------------------------------------------------
		scoreLabel.text=string.Empty+Mathf.FloorToInt(scoreNum);

		if(!lang){
			yourdistance.text="SCORE : "+scoreNum;
		}

		if(lang){
			yourdistance.text=skorr+scoreNum;
		}

		//skor gostergesi---------------------------------------------------

		//ball gostergesi---------------------------------------------------
		if(ballNum>=0){
			ballsLabel.text=string.Empty+ballNum;
		}else{
			ballsLabel.text=string.Empty+0;
		}
		//ball gostergesi---------------------------------------------------


		//geri sayim---------------------------------------------------------
		if(!gamePaused && !tutorialPanelActive){
			geriSayimby-=Time.deltaTime*0.9f;
		}
		//---------------------------------------------

		if(!tutorial && !tutorialPanelActive){
			if(geriSayimby >=3 ){
				if(geriSayimby >3){
					geriSayimPanel.alpha+=Time.deltaTime*1.8f;
				}
			
				gerisayimimg[1].enabled=true;

			}else if(geriSayimby >=2 ){
				if(geriSayimby >2.5){
					geriSayimPanel.alpha-=Time.deltaTime*1.8f;
				}else{
					geriSayimPanel.alpha+=Time.deltaTime*1.8f;
				}

				gerisayimimg[1].enabled=false;
				gerisayimimg[2].enabled=true;

			}else if(geriSayimby >=1){

				gerisayimimg[2].enabled=false;
				gerisayimimg[3].enabled=true;

				if(geriSayimby >1.5){
					geriSayimPanel.alpha-=Time.deltaTime*1.8f;
				}else{
					geriSayimPanel.alpha+=Time.deltaTime*1.8f;
				}

			}else if(geriSayimby >=0){
				gerisayimimg[3].enabled=false;
				gerisayimimg[0].enabled=true;

				//letter alphas
				if(geriSayimby >0.5){
					geriSayimPanel.alpha-=Time.deltaTime*1.8f;
				}else{
					//text Geriyi gostermek için kullanılacak
					if(!lang){
						gerisayimimg[3].enabled=false;
						gerisayimimg[0].enabled=true;
					}

					// Shooting opens from 0.5 down to 0 and is not closed again here.
					if(!gamePaused){
						shotActive=true;
					}
					geriSayimPanel.alpha+=Time.deltaTime*1.8f;
				}
			}else{
				geriSayimPanel.alpha-=Time.deltaTime*1.2f;
			}
		}
			//---------------------------------------------

		//geri sayim---------------------------------------------------------

		//ball sold out--------------------------
		if(ballNum<1){
			waitEndBall-=Time.deltaTime;

			if(waitEndBall<0){
				if(ballNum <1){
					// Example with reklamGelmeOlasilik 3: the first three game overs raise the
					// counter to 1, 2 and 3, and the fourth shows the ad and resets it to 0.
					if(!reklamaktif && !gosterilmedi && PlayerPrefs.GetInt("reklamGosterimi")>=reklamGelmeOlasilik){
						gosterilmedi=true;
						PlayerPrefs.SetInt("reklamGosterimi",0);
						print("reklam gosterildi");
						UM_AdManager.ShowInterstitialAd();
						reklamaktif=true;
					}else if(!gosterilmedi){
						gosterilmedi=true;
						PlayerPrefs.SetInt("reklamGosterimi",PlayerPrefs.GetInt("reklamGosterimi")+1);
						print("reklam gosterilmedi"+PlayerPrefs.GetInt("reklamGosterimi"));
					}

					ballNum=0;
					gameOverPanel.alpha+=Time.deltaTime*1.5f;
					pauseButPanel.alpha-=Time.deltaTime*6.5f;
					scrPanel.alpha-=Time.deltaTime*6.5f;

					if(!loseSound){
						loseSound=true;
						GetComponent<AudioSource>().PlayOneShot(loseGame);
					}

					if(hareket.z>0){
						// Lerp by deltaTime approaches zero without ever reaching it exactly.
						speed=Mathf.Lerp(speed,0,Time.deltaTime);
					}


					//BEST SCORES COMPARE---------------------------------------------------------

					if(!calculateBest){
						calculateBest=true;


						// bestArray counts finished games, and each score is stored under
						// "scores"+count. On the third game over it becomes 3 and writes scores3,
						// and scores0 to scores3 are read; a never-set scores0 reads as 0.
						PlayerPrefs.SetInt("bestArray",PlayerPrefs.GetInt("bestArray")+1);
						PlayerPrefs.SetFloat ("scores"+PlayerPrefs.GetInt("bestArray"),scoreNum);

						bestScores=new float[PlayerPrefs.GetInt("bestArray")+1];
						for(int i =0;i <=PlayerPrefs.GetInt("bestArray");i++){
							bestScores[i]=PlayerPrefs.GetFloat ("scores"+i);
						}
						// yourBestScore is compared from its current value, so it can only rise.
						for(int i =0; i<bestScores.Length;i++){
							if(bestScores[i]>yourBestScore){
								yourBestScore=bestScores[i];
							
							}
						}
						// The labels are rebuilt after the best score changes because eniyi embeds
						// yourBestScore.
						if(PlayerPrefs.GetInt("langueSave")==0){
				lang=false;
				setEnglish();

			}
			if(PlayerPrefs.GetInt("langueSave")==1){
				lang=true;
				setTurkish();

			}
					}
					//BEST SCORES COMPARE---------------------------------------------------------
				}else{
					waitEndBall=1.5f;
				}
			}
		}
		//ball sold out--------------------------
		Ray ray=GetComponent<Camera>().ScreenPointToRay(new Vector3(Input.mousePosition.x,Input.mousePosition.y,0));
		Debug.DrawRay(ray.origin, ray.direction*10, Color.red);

		force=ray.direction;

		//shot ball!----------------------------------------------------------
		if(Input.GetKeyDown(KeyCode.Mouse0) && ballNum>0 && shotActive && !mouseHoverActive && !tutorialPanelActive){

			audioSource.GetComponent<AudioSource>().PlayOneShot(putBall);
			// Spawns just off the ray origin, one unit further along world z, then pushes along
			// the ray with AddForce's default force mode.
			aa=Instantiate(ballPrefab[ballSelect],new Vector3(ray.origin.x+0.1f,ray.origin.y+0.1f,ray.origin.z+1),Quaternion.identity);
			aa.GetComponent<Rigidbody>().AddForce(force*forceBall);
			ballNum--;
		}
		//shot ball!----------------------------------------------------------
		
		//level create--------------------------------------------------------	
	if(levelinto>=0 && !tutorial){
		levelinto--;
		
		if(levelinto==9 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);

			levelCounter++;
		}else if(levelinto ==8 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);

			levelCounter++;
			
		}
		else if(levelinto ==7 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==6 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==5 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==4 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==3 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==2 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==1 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}
		else if(levelinto ==0 && !tutorial){
			curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			
			levelCounter++;
			
		}


		
	}
		// Timed spawning only starts after the opening burst has ended; the timer is reloaded for
		// the next level.
		if(levelCreate && levelinto<0 && !tutorial){
			levelCreate=false;
			if(!tutorial){
				curLevel=Instantiate(levelPrefab[UnityEngine.Random.Range(levelRandomMin,levelRandomMax)],
				new Vector3(curLevel.transform.position.x,curLevel.transform.position.y,curLevel.transform.position.z+levelArea),
				Quaternion.identity);
			}
			levelCreateTime=levelCreateSave;
			levelCounter++;
		}
		//level create--------------------------------------------------------

		//back ground color change----------------------------------------------
		switch(playerLevelNum){
		case 112:
			// The camera background lerps from the fog color already updated in this frame.
			RenderSettings.fogColor=Color.Lerp(RenderSettings.fogColor,fogColorHard,0.5f*Time.deltaTime);
			GetComponent<Camera>().backgroundColor=Color.Lerp(RenderSettings.fogColor,fogColorHard,0.5f*Time.deltaTime);
			break;

		case 174:
			// While playerLevelNum stays 174, speed and rotation are forced every frame.
			speed=6;
			rotate=true;
			RenderSettings.fogColor=Color.Lerp(RenderSettings.fogColor,fogColorArea,0.5f*Time.deltaTime);
			GetComponent<Camera>().backgroundColor=Color.Lerp(RenderSettings.fogColor,fogColorArea,0.5f*Time.deltaTime);
			break;
		}
		//back ground color change----------------------------------------------
		
		//Level prefab change----------------------------------------------------
		switch(levelCounter){
		case 0:
			levelRandomMin=0;
			levelRandomMax=0;
			break;
		case 2:
			levelRandomMin=3;
			levelRandomMax=8;
			break;
		case 10:
			levelRandomMin=1;
			levelRandomMax=3;

			break;
		case 11:
			levelRandomMin=3;
			levelRandomMax=8;
			break;
		case 20:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 21:
			levelRandomMin=3;
			levelRandomMax=8;
			break;

		case 30:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 31:
			levelRandomMin=3;
			levelRandomMax=8;
			break;

		case 40:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 41:
			levelRandomMin=3;
			levelRandomMax=8;
			break;

		case 50:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 51:
			levelRandomMin=3;
			levelRandomMax=8;
			break;

		case 70:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 71:
			levelRandomMin=3;
			levelRandomMax=8;
			break;

		case 90:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 91:
			levelRandomMin=3;
			levelRandomMax=8;
			break;
		case 100:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 101:
			levelRandomMin=8;
			levelRandomMax=13;
			break;

		case 112:
			levelRandomMin=8;
			levelRandomMax=13;
			break;
		case 130:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 131:
			levelRandomMin=8;
			levelRandomMax=13;
			break;
		case 150:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 151:
			levelRandomMin=8;
			levelRandomMax=13;
			break;

		case 170:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 171:
			levelRandomMin=8;
			levelRandomMax=13;
			break;
	
	case 172:
			levelRandomMin=1;
			levelRandomMax=3;
			
			break;
		case 173:
			levelRandomMin=13;
			levelRandomMax=15;
			// No later case exists, so this range and the wider spacing stay in effect for every
			// following level.
			levelArea=31.8f;
			break;
			}
		//Level prefab change----------------------------------------------------
	}

	void SetNextTutorial(){
		// Indices 0 to 4 show text and an image, index 4 relabels the button, and 5 closes the
		// panel and stores the flag that Awake checks.
		tutorialIndex++;
		if(tutorialIndex<4 || tutorialIndex==4){
			infolabel.text=tutorialinfo[tutorialIndex];
		}

		if(tutorialIndex<4 || tutorialIndex==4){
			// Enables only the image matching tutorialIndex and disables the rest.
			for (int i=0;i<tutorialimages.Length;i++){
				if(i==tutorialIndex){
					tutorialimages[tutorialIndex].enabled=true;
				}else{
					tutorialimages[i].enabled=false;
				}
			}
		}

		if(tutorialIndex==4){
			tutorialbut.text="FINISH!";
		}
		if(tutorialIndex>=5){
			tutorialPanelActive=false;
			PlayerPrefs.SetInt("tutorialEnabled",1);
			
		}
		
		
	}
	
	void SetBackTutorial(){
		// Clamped at 0 so the array read below stays in range.
		if(tutorialIndex>0){
			tutorialIndex--;
		}
		infolabel.text=tutorialinfo[tutorialIndex];
		
		for (int i=0;i<tutorialimages.Length;i++){
			if(i==tutorialIndex){
				tutorialimages[tutorialIndex].enabled=true;
			}else{
				tutorialimages[i].enabled=false;
			}
		}
	}
						

	//BUTTONS---------------------------------------------------------------
	void  resGame(){

		
		// Reloading the scene resets every field to its inspector value; only PlayerPrefs values
		// carry over.
		Application.LoadLevel("game");
	}

	void exitGame(){
		

		Application.Quit();
	}

	void  resTutorial(){

		
		Application.LoadLevel("Tutorial");
	}

	void mainMenu(){
		

		Application.LoadLevel("mainMenu");
	}

	void hoverPause(){
		// Paired with hoverDeactive to suppress shots while the pointer is over the pause button.
		mouseHoverActive=true;
	} 

	void hoverDeactive(){
		mouseHoverActive=false;
	} 

	void music(){
		// The choice is persisted under "musicSave" so that Awake restores it.
		musicActive=!musicActive;

		if(musicActive){
			PlayerPrefs.SetInt("musicSave",1);
			soundsSource.enabled=true;
		}
		if(!musicActive){
		
			PlayerPrefs.SetInt("musicSave",0);
			soundsSource.enabled=false;
		}

	}

	void sound(){
		// The choice is persisted under "soundActive" so that Awake restores it.
		soundActive=!soundActive;
	
		if(soundActive){
			PlayerPrefs.SetInt("soundActive",1);
			GetComponent<AudioSource>().enabled=true;
		
		}
		if(!soundActive){
		
			PlayerPrefs.SetInt("soundActive",0);
			GetComponent<AudioSource>().enabled=false;
		}
	}
	//language-------------

	void  setTurkish(){

		// Copies the inspector strings into the labels; eniyi appends the current best score.
		resum.text=devam;
		resGam.text=yeniden;
		exitMenu.text=anamenu;
		soldBall.text=toptukendi;
		skorLab.text=skorr;
		eniyi.text=eniyiskor+yourBestScore;
		resGameSold.text=yeniden;
		menuGameSold.text=anamenu;

	}
	void setEnglish(){
		// Fixed English texts; eniyi again appends yourBestScore.
		resum.text="Resume Game";
		resGam.text="Restart Game";
		exitMenu.text="Main Menu";
		soldBall.text="bALL SOLD OUT";
		skorLab.text="SCORE :";
		eniyi.text="bEST :"+yourBestScore;
		resGameSold.text="Restart Game";
		menuGameSold.text="Main Menu";

	}
	//Methods

	void pauseGame(){
		// Stops movement, rotation and shooting and disables both colliders. Update then fades in
		// the pause panel.
		moveActive=false;
		rotate=false;
		shotActive=false;
		GetComponent<BoxCollider>().enabled=false;
		GetComponent<CharacterController>().enabled=false;
		gamePaused=true;
	}

	void resumeGame(){
		// Does nothing once balls are gone, so game over cannot be resumed. Rotation comes back
		// only from playerLevelNum 174 upward.
		if(ballNum>0){
			moveActive=true;
			if(playerLevelNum >=174){
				rotate=true;
			}else{
				rotate=false;
			}
			shotActive=true;
			gamePaused=false;
			GetComponent<BoxCollider>().enabled=true;
		}
	}

	void starAnimation(){
		// Sets the scale from the saved value rather than adding to it, so the size does not grow
		// across frames.
		star.transform.localScale=starScale+new Vector3(1.0f,1.0f,1.0f);
	}

	void SetLeaderBoard(){
	}


}
