/*
 * Makes this object fire at Target whenever it is within 15 units, switching between rifle and
 * idle animations. One second after each shot it shows hit effects, lowers healthbar by 0.03 and
 * counts the hit. The Player-tagged object is only checked for presence; distance is measured to
 * Target.
 */
using UnityEngine;
using UnityEngine.UI;
public class LookShark : MonoBehaviour {

	public GameObject dis;
	public GameObject fireSplater;
	public GameObject cube;
	public GameObject BloodSplatters;
	public GameObject objfail;
	public Transform Target;
	public Animation fire;

		public Image healthbar;
	int count;
		AudioScript mAudioScript;

	bool fireCheck = true;
	// Use this for initialization
	void Start () {
		mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
	}
	
	// Update is called once per frame
	void Update () {
		dis = GameObject.FindGameObjectWithTag("Player");
		if (dis != null) {
						float distance = Vector3.Distance (this.gameObject.transform.position, Target.transform.position);

						// At exactly 15 neither branch runs; fireCheck stays false until firefun
						// re-arms it, which gives one shot per second.
						if (distance < 15 && fireCheck) {
								this.gameObject.transform.LookAt (Target.position);

				fire.GetComponent<Animation>().Play("Shot_Rifle");
				fireCheck = false;
								Invoke ("firefun", 1f);
						} else if (distance > 15) {
		fire.GetComponent<Animation>().Play("Idle");
						}
				}
	}


	void firefun()
    {
		fireCheck = true;
				fireSplater.SetActive (true);

		GameObject particleSystems = Instantiate (BloodSplatters, cube.transform.localPosition, Quaternion.identity) as GameObject;
		mAudioScript.playMusic(11);
		Destroy (particleSystems.gameObject, 0.3f);
		healthbar.fillAmount -= 0.03f;
		count++;
		Invoke ("stopfire", 1f);
		// From a full bar of 1, the 30th hit leaves 0.1 when objfail is shown.
		if (count >= 30) {
			objfail.SetActive(true);
				}
    }

	void stopfire()
	{
		
		fireSplater.SetActive (false);

	}
}
