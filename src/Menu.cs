using UnityEngine;
using System.Collections;

public class Menu : MonoBehaviour 
{
	public Transform loading;			// Loading Image.
	public Transform quit;				// Quit Panel.
	public Transform soundOn;			// Sound On Button.

	// Use this for initialization.
	void Awake () 
	{		
		// Requests the interstitial as the menu opens, leaving it time to load before Play shows
		// it.
		AdmobAd.Instance().LoadInterstitialAd (true);
	}
	
	void Start () 
	{
		// Analytics.
		GoogleAnalytics.instance.LogScreen ("MainMenu");

		// "audio" 1 means muted, while 0 or a missing key means sound on. Both pause and volume
		// are set so audio stays silent.
		if (PlayerPrefs.GetInt ("audio") == 1) 
		{
			AudioListener.pause = true;
			AudioListener.volume = 0f;
			
			soundOn.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame.
	void Update () 
	{
		// Escape only opens the confirmation panel. Quitting needs QuitYes.
		if(Input.GetKey(KeyCode.Escape))
		{
			quit.gameObject.SetActive(true);
		}
	}

	public void Play()
	{
		loading.gameObject.SetActive (true);
		StartCoroutine(LoadLevel());
	}

	// For More Games.
	public void MoreGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	// Sound On Button.
	public void SoundOn()
	{
		// Runs only when sound is on, so repeated taps change nothing.
		if (PlayerPrefs.GetInt ("audio") == 0) 
		{
			PlayerPrefs.SetInt ("audio", 1);
			
			AudioListener.pause = true;
			AudioListener.volume = 0f;
			
			soundOn.gameObject.SetActive(false);
		}
	}

	// Sound Off Button.
	public void SoundOff()
	{
		if (PlayerPrefs.GetInt ("audio") == 1) 
		{
			PlayerPrefs.SetInt ("audio", 0);
			
			AudioListener.pause = false;
			AudioListener.volume = 1f;
			
			soundOn.gameObject.SetActive(true);
		}
	}

	// FB Button.
	public void Fb()
	{
		Application.OpenURL ("https://www.facebook.com/examplestudio");
	}

	// Rate us button. 
	public void RateUs()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

	
	// Quit Settings.
	public void QuitYes()
	{
		Application.Quit ();
	}

	// Quit Settings.
	public void QuitNo()
	{
		quit.gameObject.SetActive(false);
	}

	// Load Level.
	IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(3f);
		// Shown after the loading delay and before the scene switch.
		AdmobAd.Instance ().ShowInterstitialAd ();

		Application.LoadLevel ("LevelSelection");
		
		// Requests the next interstitial once this one has been shown.
		AdmobAd.Instance ().LoadInterstitialAd (false);
	}
}
