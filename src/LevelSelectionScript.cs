/*
 * Runs the level selection scene with two panels: a main panel offering Story and Endless, and a
 * level button panel. Start picks which panel to show from the static mode and
 * Gamemanager.nextlevel, restores volumes and the player name and may show a banner. Update shows
 * or hides each level's object every frame from the completion keys Gamemanager saves. Each
 * levelNN handler sets Loading.scene and loads the Loading scene, which turns that number into a
 * target scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
public class LevelSelectionScript : MonoBehaviour
{
	public Text mytext;
	public GameObject Levelsbutton;
	public GameObject Mainpanel;
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	public GameObject L6;
	public GameObject L7;
	public GameObject L8;
	public GameObject L9;
	public GameObject L10;
	public GameObject L11;
	public GameObject L12;
	public GameObject Musiclevel;
	public GameObject[] fxsoundd;
	/// <summary>
	/// Set to 0 by Gamemanager's Restart and Home, 1 by Story and 2 by Endless; being static, it
	/// survives scene loads.
	/// </summary>
	public static int mode=0;
	// Use this for initialization
	void Start ()
	{
		
		// Only a story session returning through Gamemanager.Next opens the level list directly;
		// every other combination, including mode 2, shows the main panel.
		if (mode == 1 && Gamemanager.nextlevel==1) {
			Mainpanel.SetActive (false);
			Levelsbutton.SetActive(true);
		} 
		else if (mode == 2 && Gamemanager.nextlevel==1) 
		{
			Levelsbutton.SetActive (false);
			Mainpanel.SetActive(true);
		}

		else
		{
			Levelsbutton.SetActive(false);
			Mainpanel.SetActive(true);
		}
		
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Musiclevel.gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Musicsound");
		fxsoundd[0].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[1].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		mytext.text = string.Empty + PlayerPrefs.GetString ("player");

		// GetInt gives 0 for a missing key, so the banner shows unless ADSUNLOCK was saved as 1.
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Key N holds 1 once SceneN was completed, and that hides object L(N+1); e.g. finishing
		// Scene3 sets key "3", so L4 is deactivated. Objects stay active when their key is absent.
		if (PlayerPrefs.GetInt ("1") == 1) {
			

			L2.SetActive (false);
		} else {
		
			L2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("2") == 1) {
			L3.SetActive (false);
		} else {
			
			L3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("3") == 1) {
			L4.SetActive (false);
		} else {
		
			L4.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("4") == 1) {
			L5.SetActive (false);
		} else {
			
			L5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("5") == 1) {
			L6.SetActive (false);
		} else {
			
			L6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("6") == 1) {
			L7.SetActive (false);
		} else {
			
			L7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("7") == 1) {
			L8.SetActive (false);
		} else {
			
			L8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("8") == 1) {
			L9.SetActive (false);
		} else {
		
			L9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("9") == 1) {
			L10.SetActive (false);
		} else {
		
			L10.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("10") == 1) {
			L11.SetActive (false);
		} else {
			
			L11.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("11") == 1) {
			L12.SetActive (false);
		} else {
			
			L12.SetActive (true);
		}
	}
			public void level01()
	{
		SoundController.Static.playSoundFromName("Click");
		print ("1");
		Application.LoadLevel ("Loading");
		// Set after LoadLevel is called, yet still in time, since Loading reads it in sceneload
		// three seconds after its Start.
		Loading.scene = 1;
	}
	public void level02()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 2;
	}
	public void level03()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 3;
	}
	public void level04()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 4;
	}
	public void level05()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 5;
	}
	public void level06()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		// From here the numbers skip 6, which Endless uses, so level06 through level12 send 7
		// through 13.
		Loading.scene = 7;
	}
	public void level07()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 8;
	}
	public void level08()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 9;
	}
	public void level09()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 10;
	}
	public void level10()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 11;
	}
	public void level11()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 12;
	}
	public void level12()
	{
		SoundController.Static.playSoundFromName("Click");
		Application.LoadLevel("Loading");
		Loading.scene = 13;
	}
	public void Endless()
	{
		SoundController.Static.playSoundFromName("Click");
		// mode 2 makes a later return through Gamemanager.Next open the main panel rather than the
		// level list.
		mode = 2;
		Application.LoadLevel ("Loading");
		Loading.scene = 6;
        Admob.Instance().removeBanner("defaultBanner");
	}

	public void Story()
	{
		SoundController.Static.playSoundFromName("Click");
		mode = 1;
		// Switches panels in place without a scene load; Back reverses it.
		Levelsbutton.SetActive (true);
		Mainpanel.SetActive(false);
		
		PlayerPrefs.SetInt("Story", 1);
	}
	
	public void Back()
	{
		SoundController.Static.playSoundFromName("Click");
		Levelsbutton.SetActive (false);
		Mainpanel.SetActive (true);
	}
    public void MainBack()
    {
        SoundController.Static.playSoundFromName("Click");
        Application.LoadLevel("MainMenu");
        Admob.Instance().removeBanner("defaultBanner");
    }

}
