// Stand-in of the StartApp ad network's wrapper, an ad service that is not rebuilt here: it records
// and logs what it was asked to show.
using UnityEngine;

namespace StartApp
{
	public partial class StartAppWrapper
	{
		public static int topBanners, adsShown;
		static bool adLoaded;

		public static void AddTopBanner()
		{
			topBanners++;
			Debug.Log("ad: banner at the top");
		}

		public static void LoadAd()
		{
			adLoaded = true;
		}

		public static void ShowAd()
		{
			if (adLoaded)
			{
				adsShown++;
				adLoaded = false;
				Debug.Log("ad: full page");
			}
		}
	}
}
