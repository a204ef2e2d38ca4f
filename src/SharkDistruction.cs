/*
 * Reacts to what the shark body collides with, choosing a response by the other object's tag.
 * Character tags play a sound, spawn a short-lived blood effect, destroy the object, show a figure
 * in the mouth, raise a shared counter and start ManagePersons. Boat, Umbrella and Ball objects
 * get a Rigidbody and a push instead. Update copies the shared StaticVariables counters into the
 * UI texts every frame. Start must run before any collision, because every branch uses the audio
 * script it looks up on the Main Camera.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SharkDistruction : MonoBehaviour {
		
	private AudioScript mAudioScript;
	
	public Text count;
	public Text boatCount;
	public Text SoldierCount;
	public Text ballCount;
	public Text umbrellaCount;
	public Text manCount;

	public GameObject MeninMouth;
	public GameObject BloodSplatters;
	public GameObject civilianInMouth;
	
	public GameObject objsuccess;

	public GameObject Female;
	public GameObject officer;
	public GameObject civilianFemale;
	public GameObject CivilianMother;
	public GameObject Msoldiers;
	public GameObject mcivilian;
	public GameObject mofficer;
	public GameObject mcmother;
	public GameObject cf01;
	public GameObject cf02;

	bool onetime;
	public Rigidbody boat;
	public Rigidbody ball;
	public Animation shark;
	
	/// <summary>
	/// Counts Boat hits for this component only, unlike the shared StaticVariables.boat; it drives
	/// the level 10 check in Update.
	/// </summary>
	int boatcount;

	private int menCount;
	// Use this for initialization
	void Start () {
		mAudioScript = GameObject.Find("Main Camera").GetComponent<AudioScript>();
	}
	
	// Update is called once per frame
	void Update () {
		boatCount.text = ""+ StaticVariables.boat;
		SoldierCount.text = ""+ StaticVariables.soldiers;
		ballCount.text = ""+ StaticVariables.Count;
		
		umbrellaCount.text = "" + StaticVariables.umbrella;
		manCount.text = "" + StaticVariables.MenCounter;
		
		// On level 10, once this shark has hit exactly five boats, every remaining Boat object is
		// untagged, so later hits no longer match the Boat branch. While boatcount stays at 5,
		// this search runs again every frame.
		if( StaticVariables.LevelCounter == 10 && boatcount== 5){
			
			GameObject[] go = GameObject.FindGameObjectsWithTag("Boat");
			
			foreach(GameObject boat in go)
			{
				boat.tag = "Untagged";
			}
		}
	}
	
	void OnCollisionEnter(Collision col)
    {
		
		 
		// The branches are separate ifs, not else-ifs. Each one untags the object first, so no
		// later branch in the same call can match it, and a repeat contact with that object does
		// nothing.
		if(col.gameObject.tag == "Civilians")
		{ 
			mAudioScript.playMusic(12);
			col.gameObject.tag = "Untagged";
			
			
			// The blood effect appears at the mouth position, not at the hit object, and is
			// removed after 3 seconds.
			GameObject obj = Instantiate(BloodSplatters, MeninMouth.transform.position, Quaternion.identity) as GameObject;
			Destroy(obj.gameObject , 3);
			
			// Destroy takes effect only after the current frame, so the child lookup two lines
			// down still reaches this object.
			Destroy(col.gameObject);
			civilianInMouth.SetActive(true);
			// This needs at least three children. The child index differs by tag: 3 for female and
			// officer, 4 for soldiers.
			col.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			if(StaticVariables.LevelCounter == 8) 
			{
				StaticVariables.MenCounter = StaticVariables.MenCounter ;
			}
			StaticVariables.MenCounter ++ ;
			// Every hit starts its own three-second timer. With overlapping hits, the first timer
			// can hide a figure that a later hit has just shown.
			StartCoroutine(ManagePersons());
			
		}
		
		if(col.gameObject.tag == "Civilian_Female01")
		{
			mAudioScript.playMusic(12);
			col.gameObject.tag = "Untagged";
			GameObject obj = Instantiate(BloodSplatters, MeninMouth.transform.position, Quaternion.identity) as GameObject;
			Destroy(obj.gameObject , 3);
			Destroy(col.gameObject);
			Female.SetActive(true);
			col.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			if(StaticVariables.LevelCounter == 8) 
			{
				StaticVariables.MenCounter = StaticVariables.MenCounter ;
			}
			StaticVariables.MenCounter ++ ;
			StartCoroutine(ManagePersons());
			
		}
		
		if(col.gameObject.tag == "Civilian_Mother")
		{
			mAudioScript.playMusic(12);
			col.gameObject.tag = "Untagged";
			GameObject obj = Instantiate(BloodSplatters, MeninMouth.transform.position, Quaternion.identity) as GameObject;
			Destroy(obj.gameObject , 3);
			Destroy(col.gameObject);
			CivilianMother.SetActive(true);
			col.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			if(StaticVariables.LevelCounter == 8) 
			{
				StaticVariables.MenCounter = StaticVariables.MenCounter ;
			}
			StaticVariables.MenCounter ++ ;
			StartCoroutine(ManagePersons());
			
		}
		
		if(col.gameObject.tag == "Officer")
		{
			mAudioScript.playMusic(12);
			col.gameObject.tag = "Untagged";
			GameObject obj = Instantiate(BloodSplatters, MeninMouth.transform.position, Quaternion.identity) as GameObject;
			Destroy(obj.gameObject , 3);
			Destroy(col.gameObject);
			officer.SetActive(true);
			col.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			if(StaticVariables.LevelCounter == 8) 
			{
				StaticVariables.MenCounter = StaticVariables.MenCounter ;
			}
			StaticVariables.MenCounter ++ ;
			StartCoroutine(ManagePersons());
		}
		
		if(col.gameObject.tag == "Soldiers")
		{
			mAudioScript.playMusic(12);
			col.gameObject.tag = "Untagged";
			GameObject obj = Instantiate(BloodSplatters, MeninMouth.transform.position, Quaternion.identity) as GameObject;
			Destroy(obj.gameObject , 3);
			Destroy(col.gameObject);
			MeninMouth.SetActive(true);
			StaticVariables.soldiers ++;
			col.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			StartCoroutine(ManagePersons());
		}
		
		// Boats are not destroyed. A Rigidbody is added so the push along the shark's forward
		// direction knocks them away.
		if(col.gameObject.tag == "Boat")
        {
			mAudioScript.playMusic(16);
			col.gameObject.tag = "Untagged";
			col.gameObject.AddComponent<Rigidbody>();
			col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 100);
			col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			// On levels 8 and 10, a boat hit also counts toward MenCounter. For example, on level
			// 10 one boat raises MenCounter, boat and boatcount by one each.
			if(StaticVariables.LevelCounter  == 8 || StaticVariables.LevelCounter  == 10)
			{
				StaticVariables.MenCounter ++ ;
			}
			StaticVariables.boat ++;
			boatcount ++;
        }
		
		// Empty boats are pushed away like boats but change no counter.
		if(col.gameObject.tag == "Empty Boat")
		{
			mAudioScript.playMusic(16);
			col.gameObject.tag = "Untagged";
			col.gameObject.AddComponent<Rigidbody>();
			col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 100);
		}
		if(col.gameObject.tag == "Umbrella")
		{
			mAudioScript.playMusic(13);
			col.gameObject.tag = "Untagged";
			col.gameObject.AddComponent<Rigidbody>();
			col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 100);
			StaticVariables.umbrella ++ ;
			col.gameObject.transform.GetChild(3).gameObject.SetActive(false);
		}
		
		// This branch also requires onetime to be false.
		if(col.gameObject.tag == "Ball" && !onetime)
		{
			mAudioScript.playMusic(16);
			col.gameObject.tag = "Untagged";
			col.gameObject.AddComponent<Rigidbody>();
			col.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 100);
			StaticVariables.Count ++ ;
			col.gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
			
		// Fishes only trigger the Bite animation and are destroyed; no sound plays and no counter
		// changes.
		if(col.gameObject.tag == "Fishes")
		{
			shark.GetComponent<Animation>().Play("Bite");
			Destroy(col.gameObject);
		}
			


       
     }
	
	/// <summary>
	/// After three seconds, hides the six figure objects listed here, whichever branch started the
	/// timer.
	/// </summary>
	IEnumerator ManagePersons(){
		yield return new WaitForSeconds(3f);
		Msoldiers.SetActive(false);
		mcivilian.SetActive(false);
		mofficer.SetActive(false);
		mcmother.SetActive(false);
		cf01.SetActive(false);
		cf02.SetActive(false);
	}
}
