/*
 * Drives a level scene: Start restores saved volumes and the player name, resets the completion
 * flag and time scale, and shows a banner after a short delay. When the static LevelCompStatus
 * becomes 1, Update schedules MissionComp, which shows the completion panel, freezes time and
 * saves the level as done. Restart, Next and Home leave the scene and set statics that
 * LevelSelectionScript reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;

public class Gamemanager : MonoBehaviour
{
	public static int LevelCompStatus=0;
	
	public Text mytext;
	public GameObject timerstop;
	public GameObject comppanel;
	public GameObject BgMusic;
	public GameObject[] fxsoundd;
	public static int nextlevel;
	public bool once;
	// Use this for initialization
	void Start () 
	{
		nextlevel = 0;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Invoke ("Addelay", 0.2f);
		once = false;
		// GetFloat yields 0 for a missing key, so these sources stay silent until a volume is
		// saved; fxsoundd needs at least four elements.
		BgMusic.gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Musicsound");
		fxsoundd[0].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[1].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[2].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[3].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		mytext.text = string.Empty + PlayerPrefs.GetString ("player");
		
		Time.timeScale = 1;
		LevelCompStatus = 0;
		comppanel.SetActive(false);
		timerstop.SetActive (true);
        Admob.Instance().removeBanner("defaultBanner");

	}
	void Update()
	{
		// Each frame the flag stays 1 schedules another MissionComp one second out; after the
		// first one sets timeScale to 0, the rest wait in scaled time.
		if (LevelCompStatus == 1) 
		{
			timerstop.SetActive(false);
			Ace_IngameUiControl.Static.distanceCountText.enabled = false;

			Invoke("MissionComp",1f);
		}
	}
	void Addelay()
	{
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
	}
	void MissionComp()
	{
		comppanel.SetActive (true);
		GameObject.Find("Mr Been Walking").GetComponent<AudioSource>().enabled=false;
		Time.timeScale = 0;
		
		// Scene names map to keys by number, e.g. Scene4 saves key "4" as 1, which
		// LevelSelectionScript reads to toggle the next level's object.
		if (Application.loadedLevelName == "Scene1") {
			PlayerPrefs.SetInt ("1", 1);
		}
		if (Application.loadedLevelName == "Scene2") {
			PlayerPrefs.SetInt ("2", 1);
		}
		if (Application.loadedLevelName == "Scene3") {
			PlayerPrefs.SetInt ("3", 1);
		}
		if (Application.loadedLevelName == "Scene4") {
			PlayerPrefs.SetInt ("4", 1);
		}
		if (Application.loadedLevelName == "Scene5") {
			PlayerPrefs.SetInt ("5", 1);
		}
		if (Application.loadedLevelName == "Scene6") {
			PlayerPrefs.SetInt ("6", 1);
		}
		if (Application.loadedLevelName == "Scene7") {
			PlayerPrefs.SetInt ("7", 1);
		}
		if (Application.loadedLevelName == "Scene8") {
			PlayerPrefs.SetInt ("8", 1);
		}
		if (Application.loadedLevelName == "Scene9") {
			PlayerPrefs.SetInt ("9", 1);
		}
		if (Application.loadedLevelName == "Scene10") {
			PlayerPrefs.SetInt ("10", 1);
		}
		if (Application.loadedLevelName == "Scene11") {
			PlayerPrefs.SetInt ("11", 1);
		}
		
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
                    Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");

			// once keeps the interstitial attempt to the first MissionComp run; it is set even
			// when no ad was ready.
			if(!once)
			{
				Admob a = Admob.Instance();
				if (a.isInterstitialReady()) 
				{ 
					a.showInterstitial(); 
				}
				once = true;
			}
		}
	}
	public void Restart()
	{
		LevelSelectionScript.mode = 0;
		Application.LoadLevel (Application.loadedLevel);
		SoundController.Static.playSoundFromName("Click");
        Admob.Instance().removeBanner("defaultBanner");

	}
	public void Next()
	{
		// With mode still 1 from Story, this makes LevelSelectionScript open the level list
		// instead of the main panel.
		nextlevel = 1;
		Application.LoadLevel ("LevelSelection");
		SoundController.Static.playSoundFromName("Click");
        Admob.Instance().removeBanner("defaultBanner");

	}
	public void Home()
	{
        LevelSelectionScript.mode = 0;
		Application.LoadLevel ("MainMenu");
		SoundController.Static.playSoundFromName("Click");
        Admob.Instance().removeBanner("defaultBanner");

	}
}
