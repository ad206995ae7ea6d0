/*
 * Builds the scenes in code: Start registers them with the host in build order and has it load the
 * first. Builders make objects through Script<T>, which adds T after any extra components, and
 * Fill reads a space-separated field list to create, by reflection, the objects, components or
 * materials each public field needs. Each builder runs inside the host's scene load, which then
 * records home positions and starts the scripts, so what a builder sets is the starting state.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build list, and each scene built in code as the scene would be. An object that a field
/// points at is named after that field, array items after the field and the index; any other
/// object is named after its script.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Keeps a second Start from adding the scenes again; that call then only restarts from index
	/// 0.
	/// </summary>
	static bool registered;

	/// <summary>
	/// Registers the build list once and loads MainMenu.
	/// </summary>
	public static void Start()
	{
		if (!registered)
		{
			registered = true;
			// Indexes follow this order: MainMenu 0, LevelSelection 1, Loading 2, Videoplay 3,
			// Videoplay1 4, Scene1 to Scene12 5 to 16, gameplay 17.
			Host.AddScene("MainMenu", MainMenu);
			Host.AddScene("LevelSelection", LevelSelection);
			Host.AddScene("Loading", delegate { Script<Loading>("MusicLoading:AudioSource"); });
			Host.AddScene("Videoplay", delegate { Script<Animscene>("Teenfun policeman Fadepanel Text1 text2 Policetext fxsoundd*3:AudioSource"); });
			Host.AddScene("Videoplay1", delegate { Script<Animscene2>("Teenfun Panther policeman Fadepanel Text1 text2 Policetext fxsoundd*3:AudioSource"); });
			for (int i = 1; i <= 12; i++)
			{
				Host.AddScene("Scene" + i, Level);
			}
			Host.AddScene("gameplay", Level);
		}
		Host.Begin();
	}

	static void MainMenu()
	{
		// In this list Tex*6 makes the array Tex0 to Tex5, and Teenbody*1:Renderer makes one
		// object, Teenbody0, carrying a Renderer.
		MainMenuscript menu = Script<MainMenuscript>("Tex*6 Tex1*3 Teenbody*1:Renderer teenhair*1:Renderer Settingpanel text1 text2 Savenamepanel BeardB HAirB DressB MrbeanAnim Dropdownpanel MusisSound FxSOund Musicsou:AudioSource Fxsound*3:AudioSource StorePanel StoreAnimator Unlockalllevels Removeads UnlockBeard UnlockHair UnlockDresses Storehairtext Storebeardtext Storedresstext Storelocktext Storeadstext GiftPanel TotalCoinstext facebookbtn:Button youtubebtn:Button revideobtn:Button fakeleaderboard Fakecoinshow*6");
		// Replaces that renderer's materials with body0 to body4, one per shader name from
		// Materials.
		menu.Teenbody[0].GetComponent<Renderer>().materials = Materials("body", 5);
		menu.teenhair[0].GetComponent<Renderer>().materials = Materials("hair", 1);
		// Inactive from the start, so GameObject.Find and FindObjectsOfType skip it until it is
		// shown.
		menu.Savenamepanel.SetActive(false);
		Script<Share>();
		Sounds();
	}

	static void LevelSelection()
	{
		// Range(2, 11) counts 2 to 12, giving the fields L2 to L12.
		string locks = string.Join(" ", Enumerable.Range(2, 11).Select(i => "L" + i));
		Script<LevelSelectionScript>("mytext Levelsbutton Mainpanel " + locks + " Musiclevel:AudioSource fxsoundd*2:AudioSource");
		Sounds();
	}

	/// <summary>
	/// Scene1 to Scene12 and gameplay.
	/// </summary>
	static void Level()
	{
		Timer timer = Script<Timer>("timertext Completeparticle");
		timer.timerr = 30f;
		timer.gameObject.tag = "Timer";
		Script<Gamemanager>("mytext comppanel BgMusic:AudioSource fxsoundd*4:AudioSource").timerstop = timer.gameObject;
		Sounds();
		new GameObject("Mr Been Walking", typeof(AudioSource), typeof(Collider), typeof(Animation), typeof(PlayerController)).tag = "Player";
		HairChange hair = Script<HairChange>("Tex*3 Tex1*3 teenhair*1:Renderer teenbody*1:Renderer");
		hair.teenhair[0].GetComponent<Renderer>().materials = Materials("hair", 1);
		hair.teenbody[0].GetComponent<Renderer>().materials = Materials("body", 5);
		GameObject controller = new GameObject("InputController", typeof(InputController), typeof(Ace_IngameUiControl));
		controller.tag = "GameController";
		Fill(controller.GetComponent<Ace_IngameUiControl>(), "distanceCountText");
		Script<Accident>().gameObject.tag = "CycleCar";
		Script<Dogscript>().gameObject.tag = "Destroy";
		Script<RopeHold>();
		GameObject camera = new GameObject("CameraShake", typeof(CameraShake), typeof(MouseLook), typeof(SepiaToneEffect), typeof(TwirlEffect), typeof(VortexEffect));
		camera.GetComponent<CameraShake>().shakeDuration = 1f;
		camera.transform.position = new Vector3(0f, 2f, -5f);
		// The host chains OnRenderImage in component order, so a frame passes through
		// SepiaToneEffect, then TwirlEffect, then VortexEffect, where each has that method.
		foreach (ImageEffectBase effect in new ImageEffectBase[] { camera.GetComponent<SepiaToneEffect>(), camera.GetComponent<TwirlEffect>(), camera.GetComponent<VortexEffect>() })
		{
			// Each effect's shader is named after its class, and its material takes that name.
			effect.shader = Shader.Find(effect.GetType().Name);
		}
		Script<FlageScript>("", typeof(Renderer)).GetComponent<Renderer>().materials = Materials("flag", 1);
		WayPoints walker = Script<WayPoints>("Points*3");
		walker.totalPoints = 2;
		walker.Points[0].transform.position = new Vector3(0f, 0f, 3f);
		walker.Points[1].transform.position = new Vector3(3f, 0f, 3f);
		walker.Points[2].transform.position = new Vector3(3f, 0f, 0f);
		// With the default pivot of 0.5, the 200 by 100 rect has local corners from (-100, -50) to
		// (100, 50).
		Script<InnerMap>("", typeof(RectTransform), typeof(Image)).GetComponent<RectTransform>().sizeDelta = new Vector2(200f, 100f);
		Script<MapArrow>("", typeof(RectTransform), typeof(Image));
		Script<MarkerGroup>("", typeof(RectTransform));
	}

	/// <summary>
	/// The scene's SoundController with its two sounds.
	/// </summary>
	static void Sounds()
	{
		// playSoundFromName matches these object names, Click and PickUp.
		Script<SoundController>().sounds = new[] { new GameObject("Click", typeof(AudioSource)).GetComponent<AudioSource>(), new GameObject("PickUp", typeof(AudioSource)).GetComponent<AudioSource>() };
	}

	static Material[] Materials(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Material(Shader.Find(name + i))).ToArray();
	}

	static T Script<T>(string fields = "", params Type[] components) where T : MonoBehaviour
	{
		// The constructor adds the Transform first, so T always comes after it and after the extra
		// components.
		T script = new GameObject(typeof(T).Name, components.Append(typeof(T)).ToArray()).GetComponent<T>();
		Fill(script, fields);
		return script;
	}

	/// <summary>
	/// Fills the script's fields from a list such as "text1 Fxsound*3:AudioSource": a field, an
	/// array of that many items, and the components of each new object.
	/// </summary>
	static void Fill(object script, string fields)
	{
		foreach (string spec in fields.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] parts = spec.Split(':');
			string[] field = parts[0].Split('*');
			System.Reflection.FieldInfo info = script.GetType().GetField(field[0]);
			Type type = info.FieldType.IsArray ? info.FieldType.GetElementType() : info.FieldType;
			// Each name after a colon is matched to the first type with that simple name in the
			// assembly that defines GameObject.
			Type[] components = parts.Skip(1).Select(c => typeof(GameObject).Assembly.GetTypes().First(t => t.Name == c)).ToArray();
			Func<string, object> make = delegate(string name)
			{
				if (type == typeof(Material))
				{
					return new Material(Shader.Find(name));
				}
				// A GameObject field gets the bare object with the listed components; a component
				// field also gets its own type added, and holds that component.
				GameObject obj = new GameObject(name, type == typeof(GameObject) ? components : components.Append(type).ToArray());
				return type == typeof(GameObject) ? obj : (object)obj.GetComponent(type);
			};
			if (info.FieldType.IsArray)
			{
				Array items = Array.CreateInstance(type, int.Parse(field[1]));
				for (int i = 0; i < items.Length; i++)
				{
					// Items are named after the field plus an index: Fxsound*3 gives Fxsound0,
					// Fxsound1 and Fxsound2.
					items.SetValue(make(field[0] + i), i);
				}
				info.SetValue(script, items);
			}
			else
			{
				info.SetValue(script, make(field[0]));
			}
		}
	}
}
