/*
 * Applies the hair and outfit choices from MainMenuscript to a character once per scene. Update
 * polls the two static selections every frame until one branch matches, then swaps material slot 0
 * on the first hair renderer and/or the first body renderer and sets playOnce so no further
 * changes happen. Hair values 6, 7 and 8 pick Tex[0], Tex[1] and Tex[2]; dress values 0, 1 and 2
 * pick Tex1[0] to Tex1[2].
 */
using UnityEngine;

public class HairChange : MonoBehaviour 
{
		/// <summary>
		/// Hair materials indexed by hair choice minus 6; at least three entries are needed.
		/// </summary>
		public Material[] Tex;
		/// <summary>
		/// Scratch array reused for the hair renderer's materials; it is overwritten on each swap.
		/// </summary>
		public Material[] mats;
		/// <summary>
		/// Only element 0 of teenhair and teenbody is ever changed.
		/// </summary>
		public GameObject[] teenhair;
		/// <summary>
		/// Body materials indexed directly by dress choice 0 to 2.
		/// </summary>
		public Material[] Tex1;
		public Material[] mats1;
		public GameObject[] teenbody;
		/// <summary>
		/// False until a branch applies its materials; if no branch ever matches, Update keeps
		/// checking every frame.
		/// </summary>
		private bool playOnce;
		int getColor;
		
		// Use this for initialization
		void Start ()
		{
				playOnce = false;
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		// Combined cases come first, so a valid hair and dress pair changes both renderers in one
		// frame; for example SelectedColor 7 with SelecteddressColor 2 gives Tex[1] on the hair
		// and Tex1[2] on the body.
		if (MainMenuscript.SelectedColor == 6 && MainMenuscript.SelecteddressColor == 0 && playOnce == false) {
			print ("blackhair  browndress");
			// Renderer.materials hands back a copy of the array, so the slot is edited in the copy
			// and the whole array is assigned back; editing the copy alone would not change the
			// renderer.
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [0];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [0];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			// Setting the flag stops later frames from re-reading materials and re-applying the
			// same choice.
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 6 && MainMenuscript.SelecteddressColor == 1 && playOnce == false) {
			print ("BlackHair  Bluedress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [0];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [1];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 6 && MainMenuscript.SelecteddressColor == 2 && playOnce == false) {
			print ("BlackHair  GreyDress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [0];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [2];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 7 && MainMenuscript.SelecteddressColor == 0 && playOnce == false) {
			
			print ("brownhair  Browndress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [1];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [0];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 7 && MainMenuscript.SelecteddressColor == 1 && playOnce == false) {
			
			print ("brownhair  bluedress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [1];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [1];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 7 && MainMenuscript.SelecteddressColor == 2 && playOnce == false) {
			
			print ("brownhair  GreyDress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [1];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [2];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 8 && MainMenuscript.SelecteddressColor == 0 && playOnce == false) {
			
			print ("greyhair  BrownDress ");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [2];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [0];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 8 && MainMenuscript.SelecteddressColor == 1 && playOnce == false) {
			
			print ("greyhair   BlueDress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [2];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [1];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} else if (MainMenuscript.SelectedColor == 8 && MainMenuscript.SelecteddressColor == 2 && playOnce == false) {
			
			print ("greyhair  greydress");
			mats = teenhair [0].GetComponent<Renderer>().materials;
			mats [0] = Tex [2];
			teenhair [0].GetComponent<Renderer>().materials = mats;
			mats1 = teenbody [0].GetComponent<Renderer>().materials;
			mats1 [0] = Tex1 [2];
			teenbody [0].GetComponent<Renderer>().materials = mats1;
			playOnce = true;
		} 

			else if (MainMenuscript.SelectedColor == 6 && playOnce == false) {
					print ("blackhair  ");
					mats = teenhair [0].GetComponent<Renderer>().materials;
					mats [0] = Tex [0];
					teenhair [0].GetComponent<Renderer>().materials = mats;

					playOnce = true;
			} else if (MainMenuscript.SelectedColor == 7 && playOnce == false) {
					print ("brownhair  ");
					mats = teenhair [0].GetComponent<Renderer>().materials;
					mats [0] = Tex [1];
					teenhair [0].GetComponent<Renderer>().materials = mats;
					playOnce = true;
			} else if (MainMenuscript.SelectedColor == 8 && playOnce == false) {
					print ("greyhair ");
					mats = teenhair [0].GetComponent<Renderer>().materials;
					mats [0] = Tex [2];
					teenhair [0].GetComponent<Renderer>().materials = mats;
					playOnce = true;
			} else if (MainMenuscript.SelecteddressColor == 0 && playOnce == false) {
					print ("bluedress");
					mats1 = teenbody [0].GetComponent<Renderer>().materials;
					mats1 [0] = Tex1 [0];
					teenbody [0].GetComponent<Renderer>().materials = mats1;
					playOnce = true;
			} else if (MainMenuscript.SelecteddressColor == 1 && playOnce == false) {
					print ("browndress");
					mats1 = teenbody [0].GetComponent<Renderer>().materials;
					mats1 [0] = Tex1 [1];
					teenbody [0].GetComponent<Renderer>().materials = mats1;
					playOnce = true;
			} else if (MainMenuscript.SelecteddressColor == 2 && playOnce == false) {
					print ("greydress");
					mats1 = teenbody [0].GetComponent<Renderer>().materials;
					mats1 [0] = Tex1 [2];
					teenbody [0].GetComponent<Renderer>().materials = mats1;
					playOnce = true;
			}
		
	    

		
	}
}
