using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;


public class MainMenuClickListeners : MonoBehaviour {

    private AudioScript mAudioScript;
    public GameObject loadingIMg;
    public GameObject imageFill;

    private bool isplaybuttonpressed;
   

	
	private float rotationsPerMinute = 10f;
	
	void Start () {

        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("AlterAd") == 0)
        {
            PlayerPrefs.SetInt("AlterAd", 1);

            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
            StartCoroutine(ShowAdWhenReady());



        }
        else if (PlayerPrefs.GetInt("AlterAd") == 1)
        {
            PlayerPrefs.SetInt("AlterAd", 0);

            GameObject.Find("StartAppCaller").GetComponent<StartAppShowScript>().ShowStartAppInterstitial();

        }
        mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
        mAudioScript.playMusic(-1);
    }
	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.isReady())
			yield return null;
		
		Advertisement.Show();
	}
    public void RateUsUpClickListener()
    {
		mAudioScript.playButtonClickSound ();
		#if UNITY_ANDROID
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shark.attack.simulator");
		#endif
    }

    public void MoreAppsUpClickListener()
    {
		mAudioScript.playButtonClickSound ();
		#if UNITY_ANDROID
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		#endif
		
		#if UNITY_IOS
		Application.OpenURL ("https://itunes.apple.com/us/developer/example-studio/id000000000?mt=8");
		#endif
    }
    public void PlayUpClickListener()
    {
		mAudioScript.playButtonClickSound ();
		loadingIMg.SetActive (true);
		isplaybuttonpressed = true;
		
	}
	// Update is called once per frame
    void Update()
    {

        if (isplaybuttonpressed)
        {
			
			if (imageFill.GetComponent<UnityEngine.UI.Image>().fillAmount >= 1f) { 
                isplaybuttonpressed = false;
                StartCoroutine(WaitAndStartGame(0f));
            }

        }

    }
	

	IEnumerator WaitAndStartGame(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		Application.LoadLevel("LevelSelection");				
		
		print("WaitAndPrint " + Time.time);   
	}
}
