// Stand-in for the ad plug-ins (AdColony, admob): the interstitial is not fetched, showing it prints that an ad was shown.
using UnityEngine;

namespace AdColony
{
	static class Yer
	{
	}
}

namespace admob
{
	public class Admob
	{
		static Admob tek = new Admob();

		public static Admob Instance()
		{
			return tek;
		}

		public void showInterstitial()
		{
			Debug.Log("Ad shown: interstitial");
		}
	}
}
