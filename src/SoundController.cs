using UnityEngine;

/// <summary>
/// One in each scene: holds the scene's sound sources and plays the one named by a script.
/// </summary>
public class SoundController : MonoBehaviour
{
	public static SoundController Static;

	public AudioSource[] sounds;

	void Awake()
	{
		Static = this;
	}

	public void playSoundFromName(string soundName)
	{
		foreach (AudioSource sound in sounds)
		{
			if (sound.gameObject.name == soundName)
			{
				sound.Play();
			}
		}
	}
}
