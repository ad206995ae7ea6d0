/*
 * Checks the rules behind the player's actions by setting PlayerPrefs directly or looping over
 * every case. Each case calls Game.Start, so PlayerPrefs and static fields begin cleared. Covers
 * level locks, which saved quality key wins, owned store items, one-time social rewards, which
 * levels save themselves as done, ad suppression, collision tags, rope swipe conditions, hair
 * choices, and the Next and menu paths.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the player's actions rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void EachLockHidesOnlyOnceTheLevelBeforeItIsSavedAsDone()
	{
		// For each finished level the only hidden lock is the next one: with done = 3, L4 is
		// hidden and L2, L3 and L5 to L12 are shown.
		for (int done = 1; done <= 11; done++)
		{
			Game.Start();
			PlayerPrefs.SetInt(done.ToString(), 1);
			Game.Play("click play", "wait 0.1");
			for (int level = 2; level <= 12; level++)
			{
				Assert.Equal(level != done + 1, Game.Shown("L" + level));
			}
		}
	}

	[Fact]
	public void ASavedQualityWithSeveralKeysSetRestoresTheLastOneChecked()
	{
		Game.Start();
		PlayerPrefs.SetInt("High", 1);
		Game.Restart();
		Assert.Equal(0, Game.Get<Dropdown>("Dropdownpanel").value);
		// With High and Low both set, the dropdown shows Low's value, so Low is checked after
		// High; clearing Low then lets Medium's value show.
		PlayerPrefs.SetInt("Low", 3);
		Game.Restart();
		Assert.Equal(2, Game.Get<Dropdown>("Dropdownpanel").value);
		PlayerPrefs.SetInt("Low", 0);
		PlayerPrefs.SetInt("Medium", 2);
		Game.Restart();
		Assert.Equal(1, Game.Get<Dropdown>("Dropdownpanel").value);
	}

	[Fact]
	public void TheStoreShowsTheOwnedLabelOfEachUnlockKeyThatIsOne()
	{
		Game.Start();
		foreach (string key in new[] { "ADSUNLOCK", "UNLOCKBEARD", "UNLOCKHAIRR", "UNLOCKDRESS" })
		{
			PlayerPrefs.SetInt(key, 1);
		}
		Game.Restart();
		// Each owned key swaps its buy button for its owned label; the levels button is shown here
		// because UNLOCKLEVELS is not set.
		Assert.True(new[] { "Storeadstext", "Storebeardtext", "Storehairtext", "Storedresstext", "Unlockalllevels" }.All(Game.Shown));
		Assert.False(new[] { "Removeads", "UnlockBeard", "UnlockHair", "UnlockDresses", "Storelocktext" }.Any(Game.Shown));
	}

	[Fact]
	public void EachSocialRewardIsPaidOnceAndItsButtonStaysDisabled()
	{
		Game.Start("click Facebook", "click Youtube");
		// After a restart the coins still total 4000, so a social reward is not paid a second
		// time; the video button stays available.
		Game.Restart();
		Assert.False(Game.Get<Button>("facebookbtn").interactable);
		Assert.False(Game.Get<Button>("youtubebtn").interactable);
		Assert.Equal(4000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(Game.Get<Button>("revideobtn").interactable);
	}

	[Fact]
	public void EachLevelButtonOpensItsLevelAndOnlyScene1ToScene11SaveThemselvesAsDone()
	{
		// There are 13 buttons: level01 and Endless play Videoplay first, level06 plays
		// Videoplay1, and Endless opens "gameplay".
		string[] buttons = { "level01", "level02", "level03", "level04", "level05", "level06", "level07", "level08", "level09", "level10", "level11", "level12", "Endless" };
		for (int i = 0; i < buttons.Length; i++)
		{
			Game.Start("click play", "click " + buttons[i], "wait 3.1");
			string expected = i == 12 ? "gameplay" : "Scene" + (i + 1);
			Assert.Equal(i == 0 || i == 12 ? "Videoplay" : i == 5 ? "Videoplay1" : expected, Game.Scene);
			Game.Play("wait 12.5");
			Assert.Equal(expected, Game.Scene);
			Game.Play("wait 34");
			Assert.True(Game.Shown("comppanel"));
			for (int key = 1; key <= 12; key++)
			{
				// Only key i + 1 is set, and only up to 11: level12 and Endless finish without
				// saving a key.
				Assert.Equal(key == i + 1 && key <= 11 ? 1 : 0, PlayerPrefs.GetInt(key.ToString()));
			}
		}
	}

	[Fact]
	public void NoAdShowsOnceAdsAreUnlocked()
	{
		Game.Start();
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		// The top banner still shows once at the finish; only the bottom banner and the
		// interstitial are stopped.
		string output = Game.Restart("wait 1", "click play", "click level02", "wait 3.1", "wait 34");
		Assert.True(Game.Shown("comppanel"));
		Assert.DoesNotContain("shown at BOTTOM_CENTER", output);
		Assert.DoesNotContain("interstitial", output);
		Assert.Single(output.Split('\n'), line => line.Contains("shown at TOP_CENTER"));
	}

	[Fact]
	public void TheCarStopsOnlyForItsFourTagsAndTheDogOnlyForThePlayer()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		GameObject car = GameObject.Find("Accident");
		GameObject dog = GameObject.Find("Dogscript");
		GameObject other = new GameObject("other");
		foreach (string tag in new[] { "Player", "Destroy", "Obstacle", "CycleCar" })
		{
			car.GetComponent<Accident>().speed = 7f;
			// Resetting the tag before each contact shows that an untagged contact leaves the
			// speed at 7.
			other.tag = "Untagged";
			Host.Contact(car, other);
			Assert.Equal(7f, car.GetComponent<Accident>().speed);
			other.tag = tag;
			Host.Contact(car, other);
			Assert.Equal(0f, car.GetComponent<Accident>().speed);
		}
		// Hitting the car does not stop the dog, so its speed still reads 7.
		Host.Contact(dog, car);
		Assert.Equal(7f, dog.GetComponent<Dogscript>().speed);
	}

	[Fact]
	public void OnlyAMostlyUpwardSwipeBeforeTheContactLetsThePlayerTakeTheRope()
	{
		Game.Start("click play", "click level02", "wait 3.1");
		// A drag of 100 sideways and 50 up is mostly sideways, and "drag 0 -100" goes down, so
		// neither counts as an upward swipe.
		Assert.DoesNotContain("Ropehold", Game.Play("drag 100 50", "hit RopeHold Player", "drag 0 -100", "hit RopeHold Player"));
		Assert.DoesNotContain("Ropehold", Game.Play("drag 0 100", "drag 10 0", "hit RopeHold Player"));
		// After 0.1 + 33 s the level has finished and input is off, since it goes off at about
		// 32.6 s, so the upward swipe comes too late.
		Assert.DoesNotContain("Ropehold", Game.Play("drag 10 0", "wait 33", "drag 0 100", "hit RopeHold Player"));
	}

	[Fact]
	public void HairChangeAppliesOnlyWhatWasChosen()
	{
		// Picking a dress and a colour with no hair choice leaves the hair on its default
		// material, hair0.
		Game.Start("click Italian", "click Greybutton", "click play", "click level02", "wait 3.1");
		Assert.Equal("hair0", Game.Get<Renderer>("teenhair0").materials[0].name);
		Assert.Equal("Tex12", Game.Get<Renderer>("teenbody0").materials[0].name);
		Game.Start("click GreyHair", "click play", "click level02", "wait 3.1");
		Assert.Equal("Tex2", Game.Get<Renderer>("teenhair0").materials[0].name);
		Assert.Equal("Tex10", Game.Get<Renderer>("teenbody0").materials[0].name);
	}

	[Fact]
	public void NextReopensTheListOnlyInStoryModeAndTheMenuRestoresTheSound()
	{
		// Endless is not Story mode, so Next opens the main panel, and returning to the menu sets
		// the volume back to 1 after the finish set it to 0.
		Game.Start("click play", "click Endless", "wait 3.1", "wait 10.5", "wait 34", "click Next");
		Assert.True(Game.Shown("Mainpanel") && !Game.Shown("Levelsbutton"));
		Game.Play("click MainBack", "wait 0.1");
		Assert.Equal(1f, AudioListener.volume);
	}
}
