using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the interstitial ads between screens. Callers check the "no_ads" balance first.
/// </summary>
public class AdsManager : MonoBehaviour {

	public static AdsManager instance;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The ads background covers the screen (GUIManager hides it again after a second) while the
	/// ad network shows its interstitial.
	/// </summary>
	public IEnumerator ShowInterstitial () {
		GUIManager.instance.enablePanelsBackgroundForAds();
		yield return new WaitForSeconds(0.2f);
		AdNetwork.ShowInterstitial();
	}
}
