/*
 * Splash screen: Start restores normal time and loads the ad network, and Update switches to the
 * main menu once the fill image is full.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	
    public GameObject imageFill;
    
	// Use this for initialization
	void Start () {

        Time.timeScale = 1f;
        AdNetwork.loadAdNetwork();

    }
	
	// Update is called once per frame
	void Update () {

        // The fill stays full until the scene changes, so a new coroutine starts every frame until
        // then.
        if (imageFill.GetComponent<UnityEngine.UI.Image>().fillAmount >= 1f)
        {

            StartCoroutine(WaitAndStartGame(0f));

        }
	}

    IEnumerator WaitAndStartGame(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        
        Application.LoadLevel("MainMenuScene");
        

        print("WaitAndPrint " + Time.time);
    }

}
