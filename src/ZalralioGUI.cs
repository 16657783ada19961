/*
 * Opens a fixed home page in a web view behind a splash screen. The splash fades out after the
 * first successful load, and each later successful load refreshes a bottom banner ad. Start wires
 * the load and close callbacks before loading and schedules an interstitial ad after a random
 * delay. The Escape key goes back or quits.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ZalralioGUI : MonoBehaviour
{
	private bool PageLoadStatus;
	private bool SplashActive;

	private static string HomePage = "http://www.homepage.example";

	public GameObject SplashScreen;

	public UniWebView WebView;

	void Start()
	{
		//Web page is not active!
		SplashActive = true;

		//Set show spinner when page is loading
		WebView.SetShowSpinnerWhenLoading(true);

		WebView.OnLoadComplete += WebView_OnLoadComplete;
		WebView.OnWebViewShouldClose += WebView_OnWebViewShouldClose;
		
		//Load page
		WebView.Load(HomePage);

		// Next(0, 5) excludes 5, so the interstitial loads after 0 to 4 whole seconds.
		StartCoroutine(LoadInterstitialAdRandom(new System.Random().Next(0, 5)));
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			// Back navigation is tried only when the last load succeeded; otherwise Escape quits.
			if (PageLoadStatus == true)
			{
				if (WebView.CanGoBack() == true)
				{
					WebView.GoBack();
				}
				else
				{
					Application.Quit();
				}
			}
			else
			{
				Application.Quit();
			}
		}
	}
	
	void WebView_OnLoadComplete(UniWebView webView, bool success, string errorMessage)
	{
		PageLoadStatus = success;

		if (PageLoadStatus == true) 
		{
			//Activate this page
			if(SplashActive == true)
			{
				StartCoroutine (FadeOutSplashScreen(SplashScreen));
				// Cleared only on success, so after a failed first load the next successful load
				// still fades the splash.
				SplashActive = false;
			}
			else
			{
				AdmobAd.Instance().DestroyBannerAd();
				AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.SmartBanner, AdmobAd.AdLayout.Bottom);
			}
		}
		else
		{
			WebView.Hide();
		}
	}

	bool WebView_OnWebViewShouldClose(UniWebView webView) 
	{
		Application.Quit();
		return true;
	}

	IEnumerator LoadInterstitialAdRandom(int delay)
	{
		yield return new WaitForSeconds(delay);
		AdmobAd.Instance().LoadInterstitialAd();
	}

	public IEnumerator FadeOutSplashScreen(GameObject SplashScreen)
	{	
		yield return new WaitForSeconds (1);
			
		Color backgroundColor = SplashScreen.GetComponent<Image>().color;
			
		while (backgroundColor.a > 0)
		{
			backgroundColor = this.SplashScreen.GetComponent<Image>().color;
			
			// Alpha drops by the frame time, about one unit per second, so an opaque splash fades
			// in roughly one second; the child image is given this same color.
			this.SplashScreen.GetComponent<Image>().color = new Color(backgroundColor.r, backgroundColor.g, backgroundColor.b, backgroundColor.a - Time.deltaTime);      
			
			this.SplashScreen.transform.GetChild(0).gameObject.GetComponent<Image>().color = new Color(backgroundColor.r, backgroundColor.g, backgroundColor.b, backgroundColor.a - Time.deltaTime);
				
			yield return null;
		}
			
		this.SplashScreen.SetActive(false);
	}   
}
