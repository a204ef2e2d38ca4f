using UnityEngine;
using UnityEngine.UI;

public class BarComple : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		gameObject.GetComponent<Image> ().fillAmount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	  
		// Adds 0.01 per frame, so the bar fills in 100 frames, about 1.7 s at 60 fps.
		gameObject.GetComponent<Image> ().fillAmount += 0.01f;
	}
}
