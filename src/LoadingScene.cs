/*
 * Starts ad loading, zeroes AlterAd and opens the main menu after 1.5 seconds.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour {
    void Start()
    {
        AdNetwork.loadAdNetwork();
        PlayerPrefs.SetInt("AlterAd", 0);
	Invoke("LoadingUp",1.5f);
    }

    void LoadingUp()
    {
		Application.LoadLevel ("MainMenuScene");
    }
}
