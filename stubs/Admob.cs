// Stand-in for the admob ad plugin, not the plugin itself: no ad service is reached. It prints each
// banner shown and removed and each interstitial shown, and an interstitial is always ready.
namespace admob
{
	public enum AdSize
	{
		Banner
	}

	public enum AdPosition
	{
		TOP_CENTER,
		BOTTOM_CENTER
	}

	public class Admob
	{
		static readonly Admob instance = new Admob();

		public static Admob Instance()
		{
			return instance;
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			UnityEngine.Debug.Show("ad", "banner " + instanceName + " shown at " + position);
		}

		public void removeBanner(string instanceName)
		{
			UnityEngine.Debug.Show("ad", "banner " + instanceName + " removed");
		}

		public bool isInterstitialReady()
		{
			return true;
		}

		public void showInterstitial()
		{
			UnityEngine.Debug.Show("ad", "interstitial shown");
		}
	}
}
