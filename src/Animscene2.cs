/*
 * Plays a timed cutscene with three animated characters. Start applies the saved Fxsound volume
 * and uses Invoke to queue Taunt, Policetextfn, funrun and scenecall at 2.5, 5, 10.5 and 12.5
 * seconds. funrun starts all three clips and queues the fade panel one second later, at 11.5 s.
 */
using UnityEngine;

public class Animscene2 : MonoBehaviour
{
	public Animation Teenfun;

	public Animation Panther;

	public Animation policeman;

	public GameObject Fadepanel;

	public GameObject Text1;

	public GameObject text2;

	public GameObject Policetext;

	public GameObject[] fxsoundd;

	private void Start()
	{
		fxsoundd[0].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[1].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		fxsoundd[2].gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Fxsound");
		Text1.SetActive(true);
		text2.SetActive(false);
		Policetext.SetActive(false);
		Fadepanel.SetActive(false);
		Invoke("Taunt", 2.5f);
		Invoke("Policetextfn", 5f);
		Invoke("funrun", 10.5f);
		Invoke("scenecall", 12.5f);
	}

	private void Update()
	{
	}

	public void scenecall()
	{
		// Only Loading.scene 7 leads on, to Scene6; with any other value the scene stays on
		// screen.
		if (Loading.scene == 7)
		{
			Application.LoadLevel("Scene6");
		}
	}

	public void Policetextfn()
	{
		Policetext.SetActive(true);
		Text1.SetActive(false);
	}

	public void Taunt()
	{
		policeman.Play("sweat");
		print("Taunt");
		Teenfun.Play("Taunt");
	}

	public void funrun()
	{
		Panther.Play("Run");
		policeman.Play("walk");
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
