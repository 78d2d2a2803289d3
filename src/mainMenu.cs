/*
 * Runs the main menu scene. Awake works out the best score from saved PlayerPrefs entries, creates
 * the ad banner, and restores the language, music and sound settings. Each frame, Update animates
 * the menu panels, moves this object forward, spawns copies of the level prefab ahead of it, and
 * counts menu visits toward an interstitial ad. Handlers such as play, tutorial, settings and
 * creditsMessage only set a flag. Update reads those flags, fades the menu out through closeMenu
 * and, for play and tutorial, loads a scene when loadGameWait runs out. closeActive opens a
 * one-second window in which activeMenu fades the menu back in.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour
{
	/// <summary>
	/// Each new copy of level is placed relative to curLevel's position, so curLevel must be
	/// assigned before the first spawn. After each spawn it points at the newest copy.
	/// </summary>
	public GameObject level;
	public GameObject curLevel;
	/// <summary>
	/// Seconds left before the next spawn. Start copies the starting value into createTimeSave, and
	/// each spawn resets the countdown from that copy.
	/// </summary>
	public float createTime;
	[HideInInspector]
	public float createTimeSave;
	/// <summary>
	/// Distance along z between one spawned copy and the next.
	/// </summary>
	public float area;
	public float speed;
	public UIPanel logo,playpanel,settingsPanel,tutorPanel,scorePanel,creditsPanel,white,creditsMenu,settingsMenu;
	/// <summary>
	/// activeMenu and closeMenu toggle entries 0 to 4 by index, so this array needs at least five
	/// objects with colliders.
	/// </summary>
	public GameObject[] buttonColliders;
	public UISprite flagSpriteEN;
	public UISprite flagSpriteTR;
	/// <summary>
	/// Play and tutorial share this countdown, so it is only meaningful for whichever flag is set
	/// first.
	/// </summary>
	public float loadGameWait;
	public bool playActive;
	public bool settingsActive;
	public bool tutorActive;
	public bool scoreActive;
	public bool creditsActive;
	/// <summary>
	/// Update calls activeMenu every frame while this is zero or above. closeActive sets it to 1,
	/// which gives about one second of fade-in.
	/// </summary>
	public float closeTime;

	public bool musicActive;
	public bool soundActive;
	/// <summary>
	/// False means English and true means Turkish. It is saved as 0 or 1 under "langueSave".
	/// </summary>
	public bool lang;
	public UILabel langueTextSettings;
	public string turk,muzik;
	public UILabel settingsBar,musicBar,soundsBar;
	public UISprite tutorbg,tutorbgTR;
	public UISprite creditsbg,creditsbgEN;
	public UICheckbox musicCheck,soundsCheck;
	public AudioSource soundsSource;

	public float yourBestScore;
	public float[] bestScores;
	public float scoreNum;
	public UILabel bestScoreText,bestScoreNumber;
	public GameObject yourscoresmenu;

	/// <summary>
	/// Both start false. The first Update sets gosterilmedi on either branch, so the visit counter
	/// and the ad check run only once per menu load.
	/// </summary>
	public bool reklam=false,gosterilmedi=false;
	public int AnaMenuReklamOlasilik;
	public int bannerId;

	void Awake(){

		bestScoreCalculate();

		UM_AdManager.Init();

		bannerId = UM_AdManager.CreateAdBanner(TextAnchor.UpperCenter);
		UM_AdManager.ShowBanner(bannerId);

		PlayerPrefs.SetInt("banid",bannerId);

		// GetInt returns 0 for a missing key, so a first run gets English, with music and sound
		// off.
		if(PlayerPrefs.GetInt("langueSave") == 0){
			lang = false;
			setEnglish();
		}
		if(PlayerPrefs.GetInt("langueSave") == 1){
			lang = true;
			setTurkish();
		}
		if(PlayerPrefs.GetInt("musicSave") == 1){
			musicActive = true;
			musicCheck.isChecked = true;
		}
		if(PlayerPrefs.GetInt("musicSave") == 0){
			musicActive = false;
			musicCheck.isChecked = false;
		}
		if(PlayerPrefs.GetInt("soundActive") == 1){
			soundActive = true;
			soundsCheck.isChecked = true;
		}
		if(PlayerPrefs.GetInt("soundActive") == 0){
			soundActive = false;
			soundsCheck.isChecked = false;
		}

		// musicActive controls soundsSource, while soundActive controls the AudioSource on this
		// object.
		if(musicActive){
			soundsSource.enabled = true;
		}else{
			soundsSource.enabled = false;
		}
		if(soundActive){
			GetComponent<AudioSource>().enabled = true;

		}else{
			GetComponent<AudioSource>().enabled = false;

		}

	}

	void Start()
	{

		bestScoreNumber.text = string.Empty + yourBestScore;

		createTimeSave = createTime;

		// These four panels start at half scale so Update's Slerp grows them to full size.
		// playpanel is not shrunk here.
		settingsPanel.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		tutorPanel.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		scorePanel.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		creditsPanel.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}

	void Update()
	{

		// From full alpha, the white overlay fades out in about 0.67 seconds.
		white.alpha -= Time.deltaTime*1.5f;

		// Slerp moves a fixed fraction of the remaining distance each frame, so each panel eases
		// toward unit scale rather than moving linearly.
		playpanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*1.8f);
		settingsPanel.transform.localScale = Vector3.Slerp(settingsPanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*1.8f);
		tutorPanel.transform.localScale = Vector3.Slerp(tutorPanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*1.8f);
		scorePanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*1.8f);
		creditsPanel.transform.localScale = Vector3.Slerp(creditsPanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*1.8f);

		// Update raises these alphas every frame. While closeMenu also runs, it subtracts 3 per
		// second, so the panels net-fade out at 1.5 per second.
		playpanel.alpha += Time.deltaTime* 1.5f;
		settingsPanel.alpha += Time.deltaTime* 1.5f;
		tutorPanel.alpha += Time.deltaTime* 1.5f;
		scorePanel.alpha += Time.deltaTime* 1.5f;



		createTime -= Time.deltaTime;
		transform.Translate(Vector3.forward*Time.deltaTime*speed);
		// Rolls this object 10 degrees per second around its local z axis while it moves forward.
		transform.Rotate(Vector3.forward * Time.deltaTime*10);

		// Example with AnaMenuReklamOlasilik = 3: the saved counter goes 0→1, 1→2, 2→3 over three
		// loads. On the fourth load, 3 >= 3 shows the ad and resets the counter to 0.
		if (!reklam && !gosterilmedi && PlayerPrefs.GetInt("anaMenuReklam") >= AnaMenuReklamOlasilik)
        {
			gosterilmedi = true;
			UM_AdManager.StartInterstitialAd();
			print("reklam ana menu gosterildi");
			reklam = true;
			PlayerPrefs.SetInt("anaMenuReklam", 0);
		}
		else if (!gosterilmedi)
        {
			PlayerPrefs.SetInt("anaMenuReklam", PlayerPrefs.GetInt("anaMenuReklam")  + 1);
			gosterilmedi = true;
		}

		// For example, with curLevel at z = 40 and area = 20, the copy goes to z = 60 and becomes
		// curLevel, so the chain continues forward.
		if(createTime<=0){
			curLevel=Instantiate(level, new Vector3(curLevel.transform.position.x, curLevel.transform.position.y, curLevel.transform.position.z+area), Quaternion.identity);
			createTime = createTimeSave;

		}
		// From zero, the logo reaches full alpha in about 1.7 seconds.
		if(logo.alpha <1 ){
			logo.alpha += Time.deltaTime *0.6f;
		}
		if(closeTime>=0){
			closeTime -= Time.deltaTime;
			activeMenu();
		}
		// Every frame until the countdown ends, the menu keeps fading and speed drops by 4 per
		// second. Then the banner is hidden and the "game" scene loads.
		if(playActive){
			loadGameWait-=Time.deltaTime;
			closeMenu();
			speed -= Time.deltaTime*4;
			if(loadGameWait<=0){
				UM_AdManager.HideBanner(bannerId);
				Application.LoadLevel("game");
			}
		}
		// Same as play, except speed is unchanged and the banner stays up.
		if(tutorActive){
			loadGameWait-=Time.deltaTime;
			closeMenu();
			if(loadGameWait<=0){
				Application.LoadLevel("tutorial");
			}
		}
		// closeMenu keeps running while this flag is set. Only activeMenu clears it, by way of
		// closeTime.
		if(creditsActive){
			closeMenu();
			creditsMenu.alpha += Time.deltaTime;
		}

		if(settingsActive){
			closeMenu();
			settingsMenu.alpha += Time.deltaTime;
		}

	}

	public void ShowLeader()
	{
	}
	void play(){
		playActive = true;

	}
	void settings(){
		settingsActive = true;
	}
	void tutorial(){
		tutorActive = true;
	}
	void score(){
		scoreActive = true;
	}
	void creditsMessage(){
		creditsActive = true;
	}
	/// <summary>
	/// Starts the one-second activeMenu window that brings the main buttons back from credits or
	/// settings.
	/// </summary>
	void closeActive(){
		closeTime = 1;
	}

	void langueSelecting(){
		if(!lang){
			setTurkish();
		}else{
			setEnglish();
		}
	}
	/// <summary>
	/// Writes the saved language itself, so Awake calling it rewrites the stored value to match.
	/// </summary>
	void setTurkish(){
		lang = true;
		PlayerPrefs.SetInt("langueSave",1);
		bestScoreText.text = "En iyi skorunuz";

		flagSpriteEN.GetComponent<UISprite>().enabled = false;
		flagSpriteTR.GetComponent<UISprite>().enabled = true;
		langueTextSettings.text = turk;
		settingsBar.text = "- Ayarlar -";
		musicBar.text = muzik;
		soundsBar.text = "    Ses :";
		tutorbg.GetComponent<UISprite>().enabled = false;
		tutorbgTR.GetComponent<UISprite>().enabled = true;
		creditsbg.GetComponent<UISprite>().enabled = false;
		creditsbgEN.GetComponent<UISprite>().enabled = true;
	}
	void setEnglish(){
		lang = false;
		PlayerPrefs.SetInt("langueSave",0);
		bestScoreText.text = "Your Best Score";


		flagSpriteEN.GetComponent<UISprite>().enabled = true;
		flagSpriteTR.GetComponent<UISprite>().enabled = false;
		langueTextSettings.text = "English";
		settingsBar.text = "- Settings -";
		musicBar.text = "Music :";
		soundsBar.text = "Sounds :";
		tutorbg.GetComponent<UISprite>().enabled = true;
		tutorbgTR.GetComponent<UISprite>().enabled = false;
		creditsbg.GetComponent<UISprite>().enabled = true;
		creditsbgEN.GetComponent<UISprite>().enabled = false;
	}

	/// <summary>
	/// Toggles music, persists the choice under "musicSave" and enables or disables soundsSource to
	/// match.
	/// </summary>
	void music(){
		musicActive = !musicActive;

		if(musicActive){
			PlayerPrefs.SetInt("musicSave",1);
			soundsSource.enabled = true;
		}else{
			PlayerPrefs.SetInt("musicSave",0);
			soundsSource.enabled = false;
		}
	}

	/// <summary>
	/// Same pattern as music, but stored under "soundActive" and applied to this object's own
	/// AudioSource.
	/// </summary>
	void sounds(){
		soundActive = !soundActive;
		print("soundsss");
		if(soundActive){

			PlayerPrefs.SetInt("soundActive",1);
			GetComponent<AudioSource>().enabled = true;
			
		}else{
			PlayerPrefs.SetInt("soundActive",0);
			GetComponent<AudioSource>().enabled = false;
		}
	}

	/// <summary>
	/// Runs each frame while closeTime &gt;= 0. Clearing the credits and settings flags stops
	/// Update from calling closeMenu. It restores faster than Update alone (Slerp factor 4, alpha 3
	/// per second) and fades both submenus out at 5 per second.
	/// </summary>
	void activeMenu(){
		creditsActive = false;
		settingsActive = false;
		buttonColliders[0].GetComponent<Collider>().enabled = true;
		buttonColliders[1].GetComponent<Collider>().enabled = true;
		buttonColliders[2].GetComponent<Collider>().enabled = true;
		buttonColliders[3].GetComponent<Collider>().enabled = true;
		buttonColliders[4].GetComponent<Collider>().enabled = true;
		yourscoresmenu.SetActive(true);
		playpanel.transform.localScale = Vector3.Slerp(playpanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*4);
		playpanel.alpha += Time.deltaTime* 3;
		settingsPanel.transform.localScale = Vector3.Slerp(settingsPanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*4);
		settingsPanel.alpha += Time.deltaTime* 3;
		tutorPanel.transform.localScale = Vector3.Slerp(tutorPanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*4);
		tutorPanel.alpha += Time.deltaTime* 3;
		scorePanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*4);
		scorePanel.alpha += Time.deltaTime* 3;
		creditsPanel.transform.localScale = Vector3.Slerp(creditsPanel.transform.localScale, new Vector3(1, 1, 1), Time.deltaTime*4);
		creditsPanel.alpha += Time.deltaTime* 3;
		logo.alpha += Time.deltaTime* 3.5f;
		creditsMenu.alpha -= Time.deltaTime * 5;
		settingsMenu.alpha -= Time.deltaTime * 5;
	}
	/// <summary>
	/// Disabling the five colliders keeps the main buttons from being pressed while faded.
	/// playpanel only fades, while the other panels also shrink toward zero scale.
	/// </summary>
	void closeMenu(){
		yourscoresmenu.SetActive(false);
		playpanel.alpha -= Time.deltaTime * 3;
		settingsPanel.transform.localScale = Vector3.Slerp(settingsPanel.transform.localScale, new Vector3(0, 0, 0), Time.deltaTime*4);
		settingsPanel.alpha -= Time.deltaTime * 3;
		tutorPanel.transform.localScale = Vector3.Slerp(tutorPanel.transform.localScale, new Vector3(0, 0, 0), Time.deltaTime*4);
		tutorPanel.alpha -= Time.deltaTime * 3;
		scorePanel.transform.localScale = Vector3.Slerp(scorePanel.transform.localScale, new Vector3(0, 0, 0), Time.deltaTime*4);
		scorePanel.alpha -= Time.deltaTime * 3;
		creditsPanel.transform.localScale = Vector3.Slerp(creditsPanel.transform.localScale, new Vector3(0, 0, 0), Time.deltaTime*4);
		creditsPanel.alpha -= Time.deltaTime * 3;
		logo.alpha -= Time.deltaTime* 3.5f;
		buttonColliders[0].GetComponent<Collider>().enabled = false;
		buttonColliders[1].GetComponent<Collider>().enabled = false;
		buttonColliders[2].GetComponent<Collider>().enabled = false;
		buttonColliders[3].GetComponent<Collider>().enabled = false;
		buttonColliders[4].GetComponent<Collider>().enabled = false;
	}

	/// <summary>
	/// Each call bumps the "bestArray" counter and stores scoreNum under the new index, then reads
	/// every "scores" key from 0 up to it. For example, with the counter at 2, it becomes 3,
	/// scoreNum is written to "scores3", and bestScores gets length 4. Missing keys read as 0.
	/// yourBestScore only rises from its current value.
	/// </summary>
	void bestScoreCalculate(){

		PlayerPrefs.SetInt("bestArray",PlayerPrefs.GetInt("bestArray")+1);
		PlayerPrefs.SetFloat("scores"+PlayerPrefs.GetInt("bestArray"),scoreNum);

		bestScores = new float[PlayerPrefs.GetInt("bestArray")+1];
		for(int x=0;x<=PlayerPrefs.GetInt("bestArray");x++){
			bestScores[x] = PlayerPrefs.GetFloat("scores"+x);
		}

		for(int y=0;y<bestScores.Length;y++){
			if(bestScores[y] > yourBestScore){
				yourBestScore = bestScores[y];
			}
		}

	}

	void gokart(){
		Application.OpenURL("market://details?id=com.SelviZo.DrDrivingRacer");
	}

}
