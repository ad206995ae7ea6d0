/*
 * Runs the main menu scene. Start reads saved PlayerPrefs state back into the UI: the name prompt,
 * the store unlock buttons, the gift buttons, the sound sliders and the quality dropdown. It also
 * fills a leaderboard panel with random numbers. The public methods are button and slider handlers
 * that write changes back to PlayerPrefs. Cosmetic handlers swap one material slot on the body or
 * hair renderer and record the pick in the static SelectedColor or SelecteddressColor. Social
 * buttons and a finished rewarded video add to the shared TotalCoins key, and a banner is shown
 * half a second after Start unless ADSUNLOCK is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Security.Cryptography;
using UnityEngine.Advertisements;

using UnityEngine.SocialPlatforms;

public class MainMenuscript : MonoBehaviour
{
    /// <summary>
    /// Shared by the beard and hair pickers, so the last pick of either wins: 3 to 5 for the
    /// moustache styles, 6 to 8 for the hair colours.
    /// </summary>
    public static int SelectedColor = 0;

    /// <summary>
    /// Tex[0] to Tex[2] go into material slot 4 of the body renderer, and Tex[3] to Tex[5] go into
    /// slot 0 of the hair renderer.
    /// </summary>
    public Material[] Tex;

    /// <summary>
    /// Dress materials, written into material slot 0 of the body renderer, with indices matching
    /// SelecteddressColor 0 to 2.
    /// </summary>
    public Material[] Tex1;

    public GameObject[] Teenbody;

    public GameObject[] teenhair;

    /// <summary>
    /// Scratch array reused by the beard and hair pickers for the edited copy of a renderer's
    /// materials.
    /// </summary>
    public Material[] mats;

	public Material[] mats1;

	/// <summary>
	/// Set to 0, 1 or 2 by the brown, blue and grey dress buttons.
	/// </summary>
	public static int SelecteddressColor;

    int i;

    public GameObject Settingpanel;

    public Text text1;

    public Text text2;

    public GameObject Savenamepanel;

    public GameObject BeardB;

    public GameObject HAirB;

    public GameObject DressB;

    public Animation MrbeanAnim;

	public Dropdown Dropdownpanel;

	public Slider MusisSound;

	public Slider FxSOund;

	public static float Msound;

	public static float FxSoundd;

	public bool soundtoggle = true;

	public GameObject Musicsou;

	/// <summary>
	/// Every sound handler writes to indices 0, 1 and 2, so this array needs at least three
	/// entries, each with an AudioSource.
	/// </summary>
	public GameObject[] Fxsound;

    public GameObject StorePanel;

    public Animator StoreAnimator;

	public GameObject Unlockalllevels;

	public GameObject Removeads;

	public GameObject UnlockBeard;

	public GameObject UnlockHair;

	public GameObject UnlockDresses;

    public GameObject Storehairtext;

	public GameObject Storebeardtext;

	public GameObject Storedresstext;

	public GameObject Storelocktext;

	public GameObject Storeadstext;

	public GameObject GiftPanel;

	public Text TotalCoinstext;

	public GameObject facebookbtn;

	public GameObject youtubebtn;

	public GameObject revideobtn;

	public GameObject fakeleaderboard;

	/// <summary>
	/// Random scores for the leaderboard panel, drawn once per Start.
	/// </summary>
	private int Number;

	private int Number1;

	private int Number2;

	private int Number3;

	private int Number4;

	private int Number5;

	/// <summary>
	/// Needs at least six entries, one per random score.
	/// </summary>
	public Text[] Fakecoinshow;

    void Start()
    {   
       
		// Puts time back to normal speed even if the previous scene left it paused.
		Time.timeScale = 1;
		Invoke("Adddelay", 0.5f);

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

        fakeleaderboard.SetActive(false);
				
		// The integer Random.Range excludes its upper bound, so Number falls in 10000 to 999999.
		// The ranges shrink row by row, which tends to rank rows high to low but does not
		// guarantee it: Number can be 10000 while Number1 is 89999.
		Number = UnityEngine.Random.Range (10000,1000000);
		Number1 = UnityEngine.Random.Range (9000,90000);
		Number2 = UnityEngine.Random.Range (8000,80000);
		Number3 = UnityEngine.Random.Range (7000,70000);
		Number4 = UnityEngine.Random.Range (6000,60000);
		Number5 = UnityEngine.Random.Range (5000,50000);


		Fakecoinshow [0].text = Number.ToString ("");
		Fakecoinshow [1].text = Number1.ToString ("");
		Fakecoinshow [2].text = Number2.ToString ("");
		Fakecoinshow [3].text = Number3.ToString ("");
		Fakecoinshow [4].text = Number4.ToString ("");
		Fakecoinshow [5].text = Number5.ToString ("");

        // A missing key reads as 0, so the button stays usable until Facebook stores the claimed
        // flag. After that, every later Start keeps it disabled.
        if(PlayerPrefs.GetInt("Facebookbutton")== 1)
        {
            facebookbtn.GetComponent<Button>().interactable = false;
        }
        else
        {
            facebookbtn.GetComponent<Button>().interactable = true;
        }

        if(PlayerPrefs.GetInt("Youtubebutton")==1)
            {
            youtubebtn.GetComponent<Button>().interactable = false;
        }
        else
        {
            youtubebtn.GetComponent<Button>().interactable = true;
        }

        GiftPanel.SetActive(false);
      

        // All five owned labels are hidden first. Then, for each unlock key equal to 1, the buy
        // button is hidden and its owned label shown; otherwise only the buy button shows.
        StorePanel.SetActive(false);
		Storelocktext.SetActive(false);
		Storeadstext.SetActive(false);
		Storebeardtext.SetActive (false);
		Storedresstext.SetActive (false);
		Storehairtext.SetActive (false);
		if (PlayerPrefs.GetInt ("UNLOCKLEVELS") == 1) {
			Unlockalllevels.SetActive (false);
			Storelocktext.SetActive(true);
		} else {
			Unlockalllevels.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 1) {
			Removeads.SetActive (false);
			Storeadstext.SetActive (true);
		} else {
			Removeads.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("UNLOCKBEARD") == 1) {
			UnlockBeard.SetActive (false);
			Storebeardtext.SetActive (true);
		} else {
			UnlockBeard.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("UNLOCKHAIRR") == 1) {
			UnlockHair.SetActive (false);
			Storehairtext.SetActive (true);
		} else {
			UnlockHair.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("UNLOCKDRESS") == 1) {
			UnlockDresses.SetActive (false);
			Storedresstext.SetActive (true);
		} else {
			UnlockDresses.SetActive (true);
		}

		// On the first run SoundSet is missing and reads as 0, so both sliders start at full
		// volume 1. Both values are saved and SoundSet is set to 1, so later launches take the
		// restore branch instead.
		if (PlayerPrefs.GetInt ("SoundSet") != 1) {
			MusisSound.value = 1;
			FxSOund.value = 1;

			PlayerPrefs.SetFloat ("Musicsound", MusisSound.value);
			PlayerPrefs.SetFloat ("Fxsound", FxSOund.value);
			PlayerPrefs.SetInt ("SoundSet", 1);

			Musicsou.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Musicsound");
			Fxsound [0].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Fxsound");
			Fxsound [1].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Fxsound");
			Fxsound [2].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Fxsound");
		} else {
			MusisSound.value = PlayerPrefs.GetFloat ("Musicsound");
			FxSOund.value = PlayerPrefs.GetFloat ("Fxsound");

			Musicsou.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Musicsound");
			Fxsound [0].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Fxsound");
			Fxsound [1].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Fxsound");
			Fxsound [2].GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("Fxsound");
		}

		// Quality uses three separate keys, each with its own marker value (1, 2, 3). SetQuality
		// clears the other two, so only the chosen one is set.
		if (PlayerPrefs.GetInt ("High") == 1) {
			// Dropdown index equals the quality level set in SetQuality. If no marker is stored,
			// the dropdown keeps the value it has in the scene.
			Dropdownpanel.value = 0;
			print ("High");
		}
		if (PlayerPrefs.GetInt ("Medium") == 2) {
			Dropdownpanel.value = 1;
			print ("Medium");
		}
		if (PlayerPrefs.GetInt ("Low") == 3) {
			Dropdownpanel.value = 2;
			print ("Low");
		}

        // The name prompt appears on every launch until ok stores Nameset as 1.
        if (PlayerPrefs.GetInt("Nameset") != 1)
        {
			print ("Save name aya");
			Savenamepanel.SetActive (true);
        } 

        // The three customization panels start hidden; Desses, Hair and Beard each open one of
        // them and close the other two.
        BeardB.SetActive(false);
        HAirB.SetActive(false);
        DressB.SetActive(false);

		Settingpanel.SetActive (false);

        text2.text = "" + PlayerPrefs.GetString("player");

        Time.timeScale = 1;

        Invoke("mainmenu", 3);

        // Removes any banner named defaultBanner on entry. Adddelay shows it again half a second
        // later unless ads were removed.
        admob.Admob.Instance().removeBanner("defaultBanner");

    }

    void Update()
    {

        // Forces the global listener to full volume every frame. This undoes the zero volume that
        // Timer sets when a level ends, while the per-source volumes from the sliders still apply.
        AudioListener.volume = 1f;

    }

    /// <summary>
    /// Slider handler: saving the value lets the next Start restore it, and the value is also
    /// applied to the music source at once.
    /// </summary>
    public void Musicsoundfn()
	{
			PlayerPrefs.SetFloat ("Musicsound", MusisSound.value);
		 	Musicsou.GetComponent<AudioSource> ().volume = MusisSound.value;
		
	}

	/// <summary>
	/// Applies one effects volume to all three effect sources and saves it for the next Start.
	/// </summary>
	public void Fxsoundfn()
	{
		PlayerPrefs.SetFloat ("Fxsound", FxSOund.value);
		Fxsound [0].GetComponent<AudioSource> ().volume = FxSOund.value;
		Fxsound [1].GetComponent<AudioSource> ().volume = FxSOund.value;
		Fxsound [2].GetComponent<AudioSource> ().volume = FxSOund.value;
	}

    /// <summary>
    /// Saves the typed name from text1 and sets Nameset so the prompt stays hidden from then on.
    /// </summary>
    public void ok()
    {
        PlayerPrefs.SetInt("Nameset", 1);
        PlayerPrefs.SetString("player", text1.text);
        text2.text  = PlayerPrefs.GetString("player");
        Savenamepanel.SetActive(false);
		SoundController.Static.playSoundFromName("Click");
    }


    public void play()
    {

        Application.LoadLevel("Levelselection");

		SoundController.Static.playSoundFromName("Click");
    }

    public void exit()
    {
        
    }

    /// <summary>
    /// Quits the player application; this has no effect in the editor.
    /// </summary>
    public void Yes()
    {
        Application.Quit();
    }

    public void No()
    {

    }

    public void Rateuss()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.runner.game");
        SoundController.Static.playSoundFromName("Click");

    }

    public void Moregamess()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        SoundController.Static.playSoundFromName("Click");
    }

	public void PrivacyPolicy()
	{
		Application.OpenURL("https://studio.example/privacy-policy/");
		SoundController.Static.playSoundFromName("Click");
	}

	/// <summary>
	/// Silences only the music source; the slider value is untouched, so moving the slider or the
	/// next Start brings the music back.
	/// </summary>
	public void Desses()
    {

        SoundController.Static.playSoundFromName("Click");
		Musicsou.GetComponent<AudioSource> ().volume = 0;
        MrbeanAnim.Play("Idle");
        print("HandonCLother");
        DressB.SetActive(true);
        HAirB.SetActive(false);
        BeardB.SetActive(false);
    }

    public void Hair()
    {
        SoundController.Static.playSoundFromName("Click");
		Musicsou.GetComponent<AudioSource> ().volume = 0;
        MrbeanAnim.Play("Idle");
        print("HairAnim");
        HAirB.SetActive(true);
        DressB.SetActive(false);
        BeardB.SetActive(false);
    }

    public void Beard()
    {
        SoundController.Static.playSoundFromName("Click");
		Musicsou.GetComponent<AudioSource> ().volume = 0;
        MrbeanAnim.Play("Idle");
        print("Moustache");
        BeardB.SetActive(true);
        HAirB.SetActive(false);
        DressB.SetActive(false);
    }

    /// <summary>
    /// Renderer.materials returns a copy of the array, so the edited copy must be assigned back
    /// before the body shows the new dress in slot 0.
    /// </summary>
    public void Brownbutton()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("HandonClothes");
		SelecteddressColor = 0;
        if (i == 0)
        {
			mats1 = Teenbody[0].GetComponent<Renderer>().materials;
			mats1[0] = Tex1[0];
			Teenbody[0].GetComponent<Renderer>().materials = mats1;
            print("Brown");
			PlayerPrefs.SetInt ("browndress",1);
        }
    }

    public void Bluebutton()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("HandonClothes");
		SelecteddressColor = 1;
		if (i == 0)
        {
			mats1 = Teenbody[0].GetComponent<Renderer>().materials;
			mats1[0] = Tex1[1];
			Teenbody[0].GetComponent<Renderer>().materials = mats1;
            print("Blue");
			PlayerPrefs.SetInt ("bluedress",1);
        }
    }

    public void Greybutton()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("HandonClothes");
		SelecteddressColor = 2;
		if (i == 0)
        {
			mats1 = Teenbody[0].GetComponent<Renderer>().materials;
			mats1[0] = Tex1[2];
			Teenbody[0].GetComponent<Renderer>().materials = mats1;
            print("Grey");
			PlayerPrefs.SetInt ("greydress",1);
        }

    }

    /// <summary>
    /// Writing slot 4 assumes the body renderer has at least five materials.
    /// </summary>
    public void Moustache()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("Moustache");
        SelectedColor = 3;
        if (i == 0)
        {
            mats = Teenbody[0].GetComponent<Renderer>().materials;
            mats[4] = Tex[0];
            Teenbody[0].GetComponent<Renderer>().materials = mats;
        }
    }

    public void french()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("Moustache");
        SelectedColor = 4;
        if (i == 0)
        {
            mats = Teenbody[0].GetComponent<Renderer>().materials;
            mats[4] = Tex[1];
            Teenbody[0].GetComponent<Renderer>().materials = mats;
        }
    }

    public void Italian()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("Moustache");
        SelectedColor = 5;
        if (i == 0)
        {
            mats = Teenbody[0].GetComponent<Renderer>().materials;
            mats[4] = Tex[2];
            Teenbody[0].GetComponent<Renderer>().materials = mats;
        }
    }

    public void Blackhair()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("HairAnim");
        SelectedColor = 6;
        if (i == 0)
        {
            // Copies the hair's own material array, changes slot 0 and assigns it back.
            mats = teenhair[0].GetComponent<Renderer>().materials;
            mats[0] = Tex[3];
            teenhair[0].GetComponent<Renderer>().materials = mats;
            print("BlackHair");
        }
    }

    public void BrownHair()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("HairAnim");
        SelectedColor = 7;
        if (i == 0)
        {
            mats = teenhair[0].GetComponent<Renderer>().materials;
            mats[0] = Tex[4];
            teenhair[0].GetComponent<Renderer>().materials = mats;
            print("BrownHair");
        }
    }

    public void GreyHair()
    {
		SoundController.Static.playSoundFromName("PickUp");
        MrbeanAnim.Play("HairAnim");
        SelectedColor = 8;
        if (i == 0)
        {
            mats = teenhair[0].GetComponent<Renderer>().materials;
            mats[0] = Tex[5];
            teenhair[0].GetComponent<Renderer>().materials = mats;
            print("GreyHair");
        }
    }

    /// <summary>
    /// Dropdown value picks the quality level and its marker. For example, value 1 calls
    /// SetQualityLevel(1) and stores Medium as 2, which Start reads back as dropdown index 1.
    /// </summary>
    public void SetQuality()
    {

        SoundController.Static.playSoundFromName("Click");
		PlayerPrefs.SetInt ("High",0);
		PlayerPrefs.SetInt ("Medium",0);
		PlayerPrefs.SetInt ("Low",0);

		if (Dropdownpanel.value == 0) {

			QualitySettings.SetQualityLevel(0);
			PlayerPrefs.SetInt ("High",1);

		} else if (Dropdownpanel.value == 1) {

			QualitySettings.SetQualityLevel(1);
			PlayerPrefs.SetInt ("Medium",2);

		} else if (Dropdownpanel.value == 2) {

			QualitySettings.SetQualityLevel(2);
			PlayerPrefs.SetInt ("Low",3);

		}
    }

    public void Setting()
    {
        SoundController.Static.playSoundFromName("Click");
		Settingpanel.SetActive (true);
    }

    public void Cross()
    {
        SoundController.Static.playSoundFromName("Click");
		Settingpanel.SetActive (false);
    }
    /// <summary>
    /// The Cross bool drives the store animator. Crossforstore only clears it and never deactivates
    /// the panel, so closing is left to the animation.
    /// </summary>
    public void Store()
    {
        SoundController.Static.playSoundFromName("Click");
        StorePanel.SetActive(true);
        StoreAnimator.SetBool("Cross", true);

    }
    public void Crossforstore()
    {

        SoundController.Static.playSoundFromName("Click");
        StoreAnimator.SetBool("Cross", false);
    }

	public void GiftButton()
	{
		
        SoundController.Static.playSoundFromName("Click");
		GiftPanel.SetActive (true);

	}

    public void FakeLeaderbtn()
    {
        SoundController.Static.playSoundFromName("Click");
        fakeleaderboard.SetActive(true);
    }

    public void FakeLeadercrossbtn()
    {
        SoundController.Static.playSoundFromName("Click");
        fakeleaderboard.SetActive(false);
    }

	/// <summary>
	/// Adds 2000 coins, so a total of 1500 becomes 3500. The button is then disabled and
	/// Facebookbutton saved, so Start keeps it disabled and the reward is paid once.
	/// </summary>
	public void Facebook()
	{
        SoundController.Static.playSoundFromName("Click");
		Application.OpenURL ("https://www.facebook.com/example.studio/");
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 2000);
		TotalCoinstext.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
        facebookbtn.GetComponent<Button>().interactable = false;
        PlayerPrefs.SetInt("Facebookbutton", 1);
	}

	/// <summary>
	/// Same one-time 2000 coin reward as Facebook, guarded by the Youtubebutton key.
	/// </summary>
	public void Youtube()
	{
        SoundController.Static.playSoundFromName("Click");
		Application.OpenURL ("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 2000);
		TotalCoinstext.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
        youtubebtn.GetComponent<Button>().interactable = false;
        PlayerPrefs.SetInt("Youtubebutton", 1);
	}

	public void Close()
	{
        SoundController.Static.playSoundFromName("Click");
		GiftPanel.SetActive (false);
	}

	/// <summary>
	/// The ad is shown only when the rewardedVideo placement reports ready; coins are granted later
	/// in HandleShowResult.
	/// </summary>
	public void RewardedVideo()
	{
        SoundController.Static.playSoundFromName("Click");

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowOptions options = new ShowOptions {resultCallback = HandleShowResult};
			Advertisement.Show ("rewardedVideo", options);
		}
        PlayerPrefs.SetInt("rvideobutton", 1);
    }
	
	/// <summary>
	/// Only a finished ad pays, adding 500 to TotalCoins and refreshing the label; a skipped or
	/// failed ad only logs.
	/// </summary>
	private void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 500);
			TotalCoinstext.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
			Debug.Log ("RewrdedCoin");
			print ("Counter 2 ho gaya");
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

    public void Run()
    {

        Application.LoadLevel("LevelSelection");

    }

	/// <summary>
	/// Uses the banner name defaultBanner, the same name Start removes, so the two calls manage the
	/// same banner.
	/// </summary>
	public void Adddelay()
	{
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0, "defaultBanner");
        }
	}
}
