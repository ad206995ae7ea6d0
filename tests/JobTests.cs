/*
 * Drives the game through the Game helper, one scenario per test: Start wipes PlayerPrefs and
 * static fields, then loads the menu, while Restart keeps what was saved. Play runs text commands
 * (click, set, wait, drag, hit) and returns what they printed, so a test asserts on the printed
 * lines as well as on scene objects. Each scenario changes scenes by clicking and timed waits. A
 * level button shows Loading for 3 s, so "wait 3.1" is the usual step into a level. Tests share
 * static engine state, which is why parallel runs are off.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing a player does, played through the example's scenes.
/// </summary>
public class JobTests
{
	[Fact]
	public void MenuStartPromptsForANameSavesTheVolumesAndShowsTheBannerLater()
	{
		// Start runs before any wait, so its output holds the opening scene's prints only; this is
		// why the banner check comes after "wait 0.5".
		string start = Game.Start();
		Assert.True(Game.Shown("Savenamepanel"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("Musicsound"));
		Assert.Equal(1f, Game.Get<AudioSource>("Fxsound2").volume);
		// All six coin labels, Fakecoinshow0 to Fakecoinshow5, must read as whole numbers.
		Assert.All(Enumerable.Range(0, 6), i => Assert.Matches("^[0-9]+$", Game.Get<Text>("Fakecoinshow" + i).text));
		Assert.True(Game.Shown("Unlockalllevels") && Game.Shown("Removeads") && !Game.Shown("Storelocktext"));
		Assert.DoesNotContain("shown", start);
		Assert.Contains("[ad] banner defaultBanner shown at BOTTOM_CENTER", Game.Play("wait 0.5"));

		// Restart skips DeleteAll, so these values are read back by the menu's start code.
		PlayerPrefs.SetFloat("Musicsound", 0.25f);
		PlayerPrefs.SetInt("UNLOCKLEVELS", 1);
		PlayerPrefs.SetInt("Nameset", 1);
		Game.Restart();
		Assert.Equal(0.25f, Game.Get<Slider>("MusisSound").value);
		Assert.Equal(0.25f, Game.Get<AudioSource>("Musicsou").volume);
		// With UNLOCKLEVELS at 1 the store shows its owned text in place of the unlock button, the
		// reverse of the fresh start above.
		Assert.True(Game.Shown("Storelocktext") && !Game.Shown("Unlockalllevels"));
		Assert.False(Game.Shown("Savenamepanel"));
	}

	[Fact]
	public void TheNameIsSavedAndShownOnTheMenuTheLevelSelectAndInALevel()
	{
		// Commands passed to Start run after the menu scene has started, so the name panel is
		// already up when "set text1" fills it in.
		Assert.Contains("[sound] Click", Game.Start("set text1 Bob", "click ok"));
		Assert.Equal("Bob", Game.Get<Text>("text2").text);
		Assert.False(Game.Shown("Savenamepanel"));
		Game.Play("click play");
		Assert.Equal("Bob", Game.Get<Text>("mytext").text);
		// Level 2 has no cutscene, so after the 3 s loading screen the level itself is loaded and
		// shows the saved name.
		Game.Play("click level02", "wait 3.1");
		Assert.Equal("Bob", Game.Get<Text>("mytext").text);
	}

	[Fact]
	public void TheSlidersSaveAndApplyTheVolumesAndEachSceneAppliesThemAtItsStart()
	{
		// Moving a slider only sets its value; the click on the matching function button is what
		// saves and applies it.
		Game.Start("set MusisSound 0.3", "click Musicsoundfn", "set FxSOund 0.6", "click Fxsoundfn");
		Assert.Equal(0.3f, Game.Get<AudioSource>("Musicsou").volume);
		Assert.Equal(0.6f, Game.Get<AudioSource>("Fxsound1").volume);
		Game.Play("click play");
		Assert.Equal(0.3f, Game.Get<AudioSource>("Musiclevel").volume);
		Assert.Equal(0.6f, Game.Get<AudioSource>("fxsoundd1").volume);
		Game.Play("click level01");
		Assert.Equal(0.3f, Game.Get<AudioSource>("MusicLoading").volume);
		Game.Play("wait 3.1");
		Assert.Equal(0.6f, Game.Get<AudioSource>("fxsoundd2").volume);
		// Level 1 goes through the Videoplay cutscene first, and 11 more seconds covers it before
		// Scene1 opens.
		Game.Play("wait 11");
		Assert.Equal("Scene1", Game.Scene);
		Assert.Equal(0.3f, Game.Get<AudioSource>("BgMusic").volume);
		Assert.Equal(0.6f, Game.Get<AudioSource>("fxsoundd3").volume);
	}

	[Fact]
	public void SetQualitySetsAndSavesTheLevelAndTheNextStartRestoresIt()
	{
		Assert.Contains("[quality] 1", Game.Start("set Dropdownpanel 1", "click SetQuality"));
		Game.Restart();
		Assert.Equal(1, Game.Get<Dropdown>("Dropdownpanel").value);
		// Two saves in a row, 2 then 0; the restart below shows that the last save wins.
		Game.Play("set Dropdownpanel 2", "click SetQuality", "set Dropdownpanel 0", "click SetQuality");
		Game.Restart();
		Assert.Equal(0, Game.Get<Dropdown>("Dropdownpanel").value);
	}

	[Fact]
	public void TheLookButtonsChangeTheCharacterAndHairChangeDressesThePlayerInALevel()
	{
		string output = Game.Start("click Desses");
		Assert.True(Game.Shown("DressB") && !Game.Shown("HAirB") && !Game.Shown("BeardB"));
		// Opening the dress panel also leaves the menu music at volume 0.
		Assert.Equal(0f, Game.Get<AudioSource>("Musicsou").volume);
		Game.Play("click Hair");
		Assert.True(Game.Shown("HAirB") && !Game.Shown("DressB"));
		Game.Play("click Beard");
		Assert.True(Game.Shown("BeardB") && !Game.Shown("HAirB"));
		output = Game.Play("click Bluebutton", "click french", "click BrownHair");
		Assert.Contains("[sound] PickUp", output);
		Assert.Contains("[animation] MrbeanAnim plays HandonClothes", output);
		Assert.Contains("[animation] MrbeanAnim plays HairAnim", output);
		// Slots 0 and 4 of the body renderer carry the chosen dress and colour.
		Material[] body = Game.Get<Renderer>("Teenbody0").materials;
		Assert.Equal("Tex11", body[0].name);
		Assert.Equal("Tex1", body[4].name);
		Material[] hair = Game.Get<Renderer>("teenhair0").materials;
		Assert.Single(hair);
		Assert.Equal("Tex4", hair[0].name);

		Game.Play("click play", "click level02", "wait 3.1");
		// The level has its own renderers, so the same choice shows Tex1 on the hair here although
		// the menu showed Tex4.
		Assert.Equal("Tex1", Game.Get<Renderer>("teenhair0").materials[0].name);
		Assert.Equal("Tex11", Game.Get<Renderer>("teenbody0").materials[0].name);
	}

	[Fact]
	public void TheSettingAndStorePanelsOpenAndClose()
	{
		Game.Start("click Setting");
		Assert.True(Game.Shown("Settingpanel"));
		Game.Play("click Cross");
		Assert.False(Game.Shown("Settingpanel"));
		// The store animator's Cross flag is set True on opening and False on closing; the test
		// reads both from the printed lines.
		Assert.Contains("[animation] StoreAnimator sets Cross True", Game.Play("click Store"));
		Assert.True(Game.Shown("StorePanel"));
		Assert.Contains("[animation] StoreAnimator sets Cross False", Game.Play("click Crossforstore"));
	}

	[Fact]
	public void GiftsPayForTheSocialPagesAndAFinishedRewardedVideo()
	{
		Game.Start("click GiftButton");
		Assert.True(Game.Shown("GiftPanel"));
		Assert.Contains("[url] https://www.facebook.com/", Game.Play("click Facebook"));
		Assert.Contains("[url] https://www.youtube.com/", Game.Play("click Youtube"));
		// The two social pages together pay 4000 coins, and the rewarded video adds 500 more,
		// giving the 4500 label below.
		Assert.Equal(4000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Game.Get<Button>("facebookbtn").interactable);
		Assert.Contains("[ad] video rewardedVideo", Game.Play("click RewardedVideo"));
		Assert.Equal("4500", Game.Get<Text>("TotalCoinstext").text);
		Game.Play("click Close");
		Assert.False(Game.Shown("GiftPanel"));
	}

	[Fact]
	public void TheLeaderboardOpensAndCloses()
	{
		Game.Start();
		Assert.False(Game.Shown("fakeleaderboard"));
		Game.Play("click FakeLeaderbtn");
		Assert.True(Game.Shown("fakeleaderboard"));
		Game.Play("click FakeLeadercrossbtn");
		Assert.False(Game.Shown("fakeleaderboard"));
	}

	[Fact]
	public void TheLinksOpenTheirPagesAndShareTextSendsTheGamesText()
	{
		string output = Game.Start("click Rateuss", "click Moregamess", "click PrivacyPolicy", "click shareText");
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.runner.game", output);
		Assert.Contains("[url] https://play.google.com/store/apps/dev?id=", output);
		Assert.Contains("[url] https://studio.example/privacy-policy/", output);
		// Sharing is shown as a sequence of JNI calls: set the send action, put the store page in
		// as the text extra, then start the activity.
		Assert.Contains("[jni] android.content.Intent.setAction(ACTION_SEND)", output);
		Assert.Contains("[jni] android.content.Intent.putExtra(EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.runner.game)", output);
		Assert.Contains("[jni] currentActivity.startActivity(android.content.Intent)", output);
	}

	[Fact]
	public void YesQuits()
	{
		Game.Start("click exit", "click No");
		// Choosing No in the exit dialog must not quit; only Yes sets Host.quit.
		Assert.False(Host.quit);
		Assert.Contains("[quit]", Game.Play("click Yes"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void PlayAndRunOpenTheLevelSelect()
	{
		Game.Start("click play");
		Assert.Equal("LevelSelection", Game.Scene);
		Game.Restart("click Run");
		Assert.Equal("LevelSelection", Game.Scene);
	}

	[Fact]
	public void TheLevelSelectShowsTheListAndGoesBack()
	{
		Game.Start("click play", "click Story");
		Assert.True(Game.Shown("Levelsbutton") && !Game.Shown("Mainpanel"));
		Game.Play("click Back");
		Assert.True(Game.Shown("Mainpanel") && !Game.Shown("Levelsbutton"));
		Game.Play("click MainBack");
		Assert.Equal("MainMenu", Game.Scene);
	}

	[Fact]
	public void ALevelButtonShowsLoadingForThreeSecondsThenItsScene()
	{
		// Still on Loading at 2.9 s but on Scene3 by 3.1 s, which brackets the 3 s delay.
		Game.Start("click play", "click level03", "wait 2.9");
		Assert.Equal("Loading", Game.Scene);
		Game.Play("wait 0.2");
		Assert.Equal("Scene3", Game.Scene);
	}

	[Fact]
	public void TheCutscenesPlayTheirTimelineThenOpenTheLevel()
	{
		Game.Start("click play", "click level01", "wait 3.1");
		Assert.Equal("Videoplay", Game.Scene);
		// Ten seconds into the cutscene the two dance clips have played and the fade panel is up;
		// half a second later the level opens.
		string output = Game.Play("wait 10");
		Assert.Contains("[animation] Teenfun plays Dance", output);
		Assert.Contains("[animation] Teenfun plays funrun", output);
		Assert.True(Game.Shown("Fadepanel") && Game.Shown("text2"));
		Game.Play("wait 0.5");
		Assert.Equal("Scene1", Game.Scene);

		// Level 6 plays the other cutscene, Videoplay1, which needs 12.5 s before Scene6.
		Game.Play("click Home", "click play", "click level06", "wait 3.1");
		Assert.Equal("Videoplay1", Game.Scene);
		Assert.Contains("[animation] Panther plays Run", Game.Play("wait 12.5"));
		Assert.Equal("Scene6", Game.Scene);
	}

	[Fact]
	public void ALevelCountsDownThenCompletesAndSavesItselfAsDone()
	{
		Game.Start("click play", "click level02", "wait 3.1", "wait 10");
		// After the 10 s wait plus the 0.1 s left over from loading, the countdown reads between
		// 19.8 and 20.
		Assert.InRange(float.Parse(Game.Get<Text>("timertext").text), 19.8f, 20f);
		// Finishing sets the global volume to 0 and removes the car and the dog, while input stays
		// on for two more seconds.
		string output = Game.Play("wait 20.5");
		Assert.Contains("You Won", output);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Game.Shown("Completeparticle"));
		Assert.False(Game.Shown("Accident") || Game.Shown("Dogscript"));
		Assert.True(Game.Get<InputController>("InputController").enabled);
		// output is reassigned here, so the checks below count prints from these last 3.1 s only
		// and leave out the earlier "You Won" wait.
		output = Game.Play("wait 2");
		Assert.False(Game.Get<InputController>("InputController").enabled);
		output += Game.Play("wait 1.1");
		Assert.True(Game.Shown("comppanel"));
		Assert.False(Game.Get<Text>("distanceCountText").enabled);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("2"));
		Assert.Contains("[ad] banner defaultBanner shown at TOP_CENTER", output);
		// Exactly one interstitial line in that stretch: the finish shows it once, not once per
		// frame.
		Assert.Single(output.Split('\n'), line => line.Contains("interstitial"));
	}

	[Fact]
	public void RestartNextAndHomeLeaveAFinishedLevel()
	{
		// "wait 34" covers the whole level: 10 + 20.5 + 2 + 1.1 = 33.6 s until the complete panel
		// is up.
		Game.Start("click play", "click Story", "click level02", "wait 3.1", "wait 34");
		// The complete panel freezes time at 0, so Restart must set timeScale back to 1.
		Game.Play("click Restart");
		Assert.Equal("Scene2", Game.Scene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, LevelSelectionScript.mode);
		Game.Play("click Home");
		Assert.Equal("MainMenu", Game.Scene);
		// Next after a Story level goes back to the level select with the list panel open rather
		// than the main panel.
		Game.Play("click play", "click Story", "click level02", "wait 3.1", "wait 34", "click Next");
		Assert.Equal("LevelSelection", Game.Scene);
		Assert.True(Game.Shown("Levelsbutton") && !Game.Shown("Mainpanel"));
	}

	[Fact]
	public void TheCarAndTheDogRunUntilTheyHitThePlayer()
	{
		Game.Start("click play", "click level02", "wait 3.1", "wait 1");
		Assert.True(Host.Moved(Game.Get<Transform>("Accident")));
		// Contact with the player stops both movers, so their positions one second later must be
		// unchanged.
		Game.Play("hit Accident Player", "hit Dogscript Player");
		Vector3 car = Game.Get<Transform>("Accident").position;
		Vector3 dog = Game.Get<Transform>("Dogscript").position;
		Game.Play("wait 1");
		Assert.Equal(car.ToString(), Game.Get<Transform>("Accident").position.ToString());
		Assert.Equal(dog.ToString(), Game.Get<Transform>("Dogscript").position.ToString());
	}

	[Fact]
	public void ASwipeUpThenTheRopesContactMakesThePlayerTakeTheRope()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		// Contact alone takes no rope; the "drag 0 100" swipe must come first.
		Assert.DoesNotContain("Ropehold", Game.Play("hit RopeHold Player"));
		Assert.Contains("[animation] Mr Been Walking plays Ropehold", Game.Play("drag 0 100", "hit RopeHold Player"));
	}

	[Fact]
	public void TheCameraShakesForItsDurationAndTurnsWithThePointer()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		Transform camera = Game.Get<Transform>("CameraShake");
		// The shake moves the camera at first and stops within 1.1 s; a later drag turns the
		// camera without starting the shake again.
		Assert.True(Host.Moved(camera));
		Game.Play("wait 1.1");
		Assert.False(Host.Moved(camera));
		Game.Play("drag 10 0");
		Assert.False(Host.Moved(camera));
		// A horizontal drag of 10 turns the camera to 150 degrees about y, and a vertical drag of
		// 10 turns it to 300 about x.
		Assert.Equal(150f, camera.localEulerAngles.y, 1);
		Game.Play("drag 0 10");
		Assert.Equal(300f, camera.localEulerAngles.x, 1);
	}

	[Fact]
	public void TheFlagScrollsAndTheWalkerGoesRoundItsPoints()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		Game.Play("wait 1");
		// After a second of play the flag's main texture offset has gone negative, so it is
		// scrolling.
		Assert.Contains("_MainTex offset (-", Game.Get<Renderer>("FlageScript").materials[0].ToString());
		Transform walker = Game.Get<Transform>("WayPoints");
		int reached = 0;
		// Up to 600 steps of 0.03 s (18 s). reached % 3 makes the fourth target Points0 again,
		// which shows the walker loops back round.
		for (int frame = 0; frame < 600 && reached < 4; frame++)
		{
			Game.Play("wait 0.03");
			if (Vector3.Distance(walker.position, GameObject.Find("Points" + reached % 3).transform.position) <= 1f)
			{
				reached++;
			}
		}
		Assert.Equal(4, reached);
	}

	[Fact]
	public void EachImageEffectRendersThroughItsOwnMaterialEveryFrame()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		// Clearing the screen record means it holds one frame's effect chain, in the order the
		// effects render.
		Host.screen = "";
		Game.Play("wait 0.03");
		Assert.Equal("frame > SepiaToneEffect > TwirlEffect {_Angle 50, _Center (0.5, 0.5, 0), _Radius (0.3, 0.3, 0)} > VortexEffect {_Angle 50, _Center (0.5, 0.5, 0), _Radius (0.4, 0.4, 0)}", Host.screen);
	}

	[Fact]
	public void TheMinimapPartsAnswerTheirOwnCalls()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		Assert.Contains("getMapRadius: 50", Game.Play("click getMapRadius"));
		// With a width of 60 the radius comes out as 30, half the width, in place of the 50
		// reported above.
		Game.Get<RectTransform>("InnerMap").sizeDelta = new Vector2(60f, 300f);
		Assert.Equal(30f, GameObject.Find("InnerMap").GetComponent<InnerMap>().getMapRadius());
		GameObject.Find("MapArrow").GetComponent<MapArrow>().rotate(Quaternion.Euler(0f, 0f, 90f));
		Assert.Equal(90f, Game.Get<RectTransform>("MapArrow").rotation.eulerAngles.z, 1);
		Assert.Same(Game.Get<RectTransform>("MarkerGroup"), GameObject.Find("MarkerGroup").GetComponent<MarkerGroup>().MarkerGroupRect);
	}
}
