/*
 * Registers itself as the shared instance in Awake and adds a top banner on Start.
 * ShowMiddlePagesAd loads and then shows a full ad through StartAppWrapper.
 */
using UnityEngine;
using StartApp;

public class AdsController : MonoBehaviour 
{
	public static AdsController instance;
	void Awake()
	{
		instance = this;
	}

    void ShowStartAppAds()
    {
        StartAppWrapper.LoadAd();
        StartAppWrapper.ShowAd();
    }

    public void ShowTopBanner()
    {
        StartAppWrapper.AddTopBanner();
    }

	// Use this for initialization
	void Start () 
	{
        ShowTopBanner();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void ShowMiddlePagesAd()
	{
		ShowStartAppAds();
	}
}
