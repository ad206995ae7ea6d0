/*
 * Opens the Android share sheet with a fixed subject and a store link as plain text. shareText
 * builds an ACTION_SEND intent through the Java bridge and starts it from Unity's current
 * activity.
 */
using UnityEngine;

public class Share : MonoBehaviour {

	string subject = "Mr Teen Run Adventure Game";
	string body = "https://play.google.com/store/apps/details?id=com.example.runner.game";

	public void shareText()
	{
        SoundController.Static.playSoundFromName("Click");
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// Intent setters return the intent itself, which is why they are invoked through
		// Call<AndroidJavaObject>.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"),subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"),body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);

	}
}
