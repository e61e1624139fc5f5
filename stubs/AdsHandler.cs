// Stand-in for the ad service: it says that an ad was asked for and shows none.
using UnityEngine;

public class AdsHandler
{
	public static AdsHandler Instance = new AdsHandler ();

	public void ShowAdmobInterstitial ()
	{
		Debug.Log ("AdsHandler (stand-in): interstitial asked for, no ad shown");
	}
}
