using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's in-game UI; Gamemanager hides its distance text when the level is complete.
/// </summary>
public class Ace_IngameUiControl : MonoBehaviour
{
	public static Ace_IngameUiControl Static;

	public Text distanceCountText;

	void Awake()
	{
		Static = this;
	}
}
