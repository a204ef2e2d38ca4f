/*
 * Runs the level-select screen: on start it shows an interstitial ad, plays background music
 * through the AudioScript on Main Camera, and unlocks buttons from the UnlockedLevels preference.
 * Each level handler checks that count again, stores the chosen level in PlayerPrefs SelectedLevel
 * and StaticVariables.LevelCounter, shows the loading image and raises isplaybuttonpressed. Update
 * then waits for imageFill's fill to reach 1 before loading the Levels scene, so the scene change
 * depends on something else advancing that fill.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour 
{
	/// <summary>
	/// Update waits for this Image's fillAmount to reach 1 before leaving the scene.
	/// </summary>
	public GameObject imageFill;

	private AudioScript mAudioScript;

	public GameObject[] LevelButtons;
	/// <summary>
	/// Indexed in parallel with LevelButtons: index i belongs to level i + 1.
	/// </summary>
	public GameObject[] Locks;


	int LevelsUnlocked;

    /// <summary>
    /// Set by a level handler once the level is allowed; cleared in Update so WaitAndStartGame
    /// starts just once.
    /// </summary>
    bool isplaybuttonpressed = false;
    public GameObject loadingIMG;

    // Use this for initialization
    void Start()
    {
        ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
        mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
        mAudioScript.playMusic(-1);
        // A normal time scale is needed for the scaled WaitForSeconds delays in this class to
        // finish.
        Time.timeScale = 1;
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        // A missing key reads as 0, so a first run stores 1 and level one always starts unlocked.
        if (counter == 0)
        {
            counter = 1;
            PlayerPrefs.SetInt("UnlockedLevels", counter);
        }

        for (int i = 0; i < (counter); i++)
        {
            if (i < counter)
                Locks[i].SetActive(false);
        }

        // Example: with counter 3, locks 0 to 2 are hidden and buttons 0 to 2 are enabled, while
        // buttons 3 up to MaxLevels - 1 are disabled. Locks needs at least counter entries and
        // LevelButtons at least MaxLevels.
        for (int i = 0; i < StaticVariables.MaxLevels; i++)
        {
            if (i < counter)
            { LevelButtons[i].GetComponent<Button>().enabled = true; }

            else
            { LevelButtons[i].GetComponent<Button>().enabled = false; }


        }
    }

		IEnumerator Loading()
		{
			yield return new WaitForSeconds(0);
			Application.LoadLevel ("Levels");
			
		}

		    /// <summary>
		    /// Each level handler rereads the unlock count, so for a level above it nothing happens
		    /// apart from, in most handlers, the click sound.
		    /// </summary>
		    public void LevelOne()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 1)
        {
            PlayerPrefs.SetInt("SelectedLevel", 1);
            StaticVariables.LevelCounter = 1;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }

		    public void LevelTwo()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 2)
        {
            PlayerPrefs.SetInt("SelectedLevel", 2);
            StaticVariables.LevelCounter = 2;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }



    /// <summary>
    /// Unlike the other handlers, levels three and four play the click sound only when the level is
    /// unlocked.
    /// </summary>
    public void LevelThree()
    {
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 3)
        {
            mAudioScript.playButtonClickSound();
            PlayerPrefs.SetInt("SelectedLevel", 3);
            StaticVariables.LevelCounter = 3;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }

    public void LevelFour()
    {
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 4)
        {
            mAudioScript.playButtonClickSound();
            PlayerPrefs.SetInt("SelectedLevel", 4);
            StaticVariables.LevelCounter = 4;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }
    public void LevelFive()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 5)
        {

            PlayerPrefs.SetInt("SelectedLevel", 5);
            StaticVariables.LevelCounter = 5;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }

    public void LevelSix()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 6)
        {
            PlayerPrefs.SetInt("SelectedLevel", 6);
            StaticVariables.LevelCounter = 6;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }

    public void LevelSeven()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 7)
        {

            PlayerPrefs.SetInt("SelectedLevel", 7);
            StaticVariables.LevelCounter = 7;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }

    public void LevelEight()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 8)
        {

            PlayerPrefs.SetInt("SelectedLevel", 8);
            StaticVariables.LevelCounter = 8;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }
    public void LevelNine()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 9)
        {

            PlayerPrefs.SetInt("SelectedLevel", 9);
            StaticVariables.LevelCounter = 9;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }



    public void LevelTen()
    {
        mAudioScript.playButtonClickSound();
        int counter = PlayerPrefs.GetInt("UnlockedLevels");

        if (counter >= 10)
        {

            PlayerPrefs.SetInt("SelectedLevel", 10);
            StaticVariables.LevelCounter = 10;
            loadingIMG.SetActive(true);
            isplaybuttonpressed = true;
        }
    }



	   IEnumerator LoadingBack()
	   {
		
		    yield return new WaitForSeconds(0.2f);

		      Application.LoadLevel ("MainMenuScene");
		
	  }

    void Update()
    {
        if (isplaybuttonpressed)
        {
            // Once the fill is full the flag is cleared first, so later frames don't start a
            // second load.
            if (imageFill.GetComponent<Image>().fillAmount >= 1)
            { isplaybuttonpressed = false; StartCoroutine(WaitAndStartGame(0)); }
        }
    }

    /// <summary>
    /// Called with a wait of 0, so the yield still defers loading Levels by a frame.
    /// </summary>
    IEnumerator WaitAndStartGame(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel("Levels");
        print("WaitAndPrint " + Time.time);
    }

		/// <summary>
		/// Leaves immediately for the main menu, without the fill wait used for levels.
		/// </summary>
		public void backbtnfun ()
		{
			mAudioScript.playButtonClickSound();
			Application.LoadLevel ("MainMenuScene");
		}


}
