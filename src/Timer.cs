/*
 * Counts down from timerr and ends the level at zero. It silences audio, shows the particle, hides
 * the Timer-tagged object and destroys CycleCar and Destroy-tagged objects after 0.1 s. Two
 * seconds later it disables input and sets Gamemanager.LevelCompStatus to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

    public  Text timertext;

	private bool once;
    public float timerr;

    public GameObject Completeparticle;
    

	/// <summary>
	/// Reset to false in Start; while true, the label stops updating although timerr keeps
	/// counting.
	/// </summary>
	public static bool timestart = false;


	// Use this for initialization
	void Start () {
        
		Completeparticle.SetActive (false);
		Time.timeScale = 1;
		timestart = false;
        

	}
	
	// Update is called once per frame
	void Update () {

		// The label shows the remaining countdown timerr.
		if (!timestart) {

			// The f2 format rounds to two decimals, so 12.3456 shows as 12.35.
			timertext.text =  timerr.ToString("f2");
        
        }

        timerr -= Time.deltaTime;

        if (timerr <= 0)
            {

			AudioListener.volume = 0;

            Debug.Log("You Won");

            Completeparticle.SetActive(true);


            GameObject.FindGameObjectWithTag("Timer").SetActive(false);

            GameObject[] Box = GameObject.FindGameObjectsWithTag("CycleCar");


            for (var i = 0; i <= Box.Length - 1; i++)
            {
                GameObject.Destroy(Box[i], 0.1f);
            }

            GameObject[] Box1 = GameObject.FindGameObjectsWithTag("Destroy");


            for (var j = 0; j <= Box1.Length - 1; j++)
            {
                GameObject.Destroy(Box1[j], 0.1f);
            }

            Invoke("LevelComplete", 2);


        }



	}

    public void LevelComplete()
    {

        GameObject.FindGameObjectWithTag("GameController").GetComponent<InputController>().enabled = false;

        Gamemanager.LevelCompStatus = 1;

    }
}
