/*
 * Plays a timed cutscene. Start applies the saved Fxsound volume, shows the first caption, and
 * uses Invoke to queue Dance, Pointingfinger, funrun and scenecall at 4, 5, 9 and 10.5 seconds.
 * funrun queues Particle one second later, so the fade panel appears at 10 s, half a second before
 * the level change.
 */
using UnityEngine;

public class Animscene : MonoBehaviour
{
	public Animation Teenfun;

	public Animation policeman;

	public GameObject Fadepanel;

	public GameObject Text1;

	public GameObject text2;

	public GameObject Policetext;

	public GameObject[] fxsoundd;

	private void Start()
	{
		// Needs at least three entries, each with an AudioSource; an unsaved Fxsound key reads as
		// 0 and mutes them.
		fxsoundd[0].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[1].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[2].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		Text1.SetActive(true);
		text2.SetActive(false);
		Policetext.SetActive(false);
		Fadepanel.SetActive(false);
		Invoke("Dance", 4f);
		Invoke("Pointingfinger", 5f);
		Invoke("funrun", 9f);
		Invoke("scenecall", 10.5f);
	}

	private void Update()
	{
	}

	public void scenecall()
	{
		// Only values 6 and 1 load a level; any other value leaves this scene running.
		if (Loading.scene == 6)
		{
			Application.LoadLevel("gameplay");
		}
		else if (Loading.scene == 1)
		{
			Application.LoadLevel("Scene1");
		}
	}

	public void Dance()
	{
		Teenfun.Play("Dance");
		policeman.Play("sweat");
	}

	public void Pointingfinger()
	{
		Teenfun.Play("pointingfinger");
		Text1.SetActive(false);
		Policetext.SetActive(true);
		policeman.Play("walk");
	}

	public void funrun()
	{
		Teenfun.Play("funrun");
		text2.SetActive(true);
		Policetext.SetActive(false);
		Invoke("Particle", 1f);
	}

	public void Particle()
	{
		Fadepanel.SetActive(true);
	}
}
