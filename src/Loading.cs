/*
 * Shows a loading screen for three seconds, then loads the scene chosen by the static scene number
 * that LevelSelectionScript set.
 */
using UnityEngine;
using admob;

public class Loading : MonoBehaviour {
	public static int scene=0;
	public GameObject MusicLoading;
	// Use this for initialization
	void Start () 
	{

		MusicLoading.gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Musicsound");
		// timeScale is reset because a completed level leaves it at 0, and Invoke counts scaled
		// time, so the three-second delay would never end.
		Time.timeScale = 1f;
		AudioListener.volume = 1;
		Invoke ("sceneload", 3);
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void sceneload()
	{
        Admob.Instance().removeBanner("defaultBanner");
		// Numbers 1 and 6 both load Videoplay, 7 loads Videoplay1, and 8 to 13 load Scene7 to
		// Scene12; 0 or any other value loads nothing.
		if (scene == 1) {
			Application.LoadLevel ("Videoplay");
		}
		if(scene == 2)
		{
			Application.LoadLevel("Scene2");
		}
		if(scene == 3)
		{
			Application.LoadLevel("Scene3");
		}
		if(scene == 4)
		{
			Application.LoadLevel("Scene4");
		}
		if (scene == 5)
		{
			Application.LoadLevel("Scene5");
		}
		if(scene == 6)
		{
			Application.LoadLevel("Videoplay");
		}
		if(scene == 7)
		{
			Application.LoadLevel("Videoplay1");
		}
		if(scene == 8)
		{
			Application.LoadLevel("Scene7");
		}
		if(scene == 9)
		{
			Application.LoadLevel("Scene8");
		}
		if(scene == 10)
		{
			Application.LoadLevel("Scene9");
		}
		if(scene == 11)
		{
			Application.LoadLevel("Scene10");
		}
		if(scene == 12)
		{
			Application.LoadLevel("Scene11");
		}
		if(scene == 13)
		{
			Application.LoadLevel("Scene12");
		}
	}
}
