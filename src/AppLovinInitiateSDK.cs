/*
 * Initializes the AppLovin SDK and preloads one interstitial at scene start.
 */
using UnityEngine;

[System.Serializable]
public class AppLovinInitiateSDK : MonoBehaviour
{
	void Start ()
	{
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
	}
}
