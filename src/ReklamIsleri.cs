/*
 * ReklamGoster shows an AdMob interstitial ad.
 */
using UnityEngine;
using admob;

public class ReklamIsleri : MonoBehaviour
{
	public void ReklamGoster()
	{
		Admob.Instance().showInterstitial();
	}
}
