/*
 * Moves the player vertically through a CharacterMotor while an on-screen Up or Down button is
 * held, with the direction chosen by this object's tag. Each frame it also clamps the player's
 * height and shows blueImage only below a depth threshold.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChangeGravity :MonoBehaviour, IPointerUpHandler,IPointerDownHandler
{	
	private float number;
	private float ColorValue;
	public CharacterMotor cMotor;
	private bool UpBool;
	private bool DownBool;
	public Image blueImage;
	public GameObject player;
	void Start () {
		player = GameObject.FindWithTag ("Player");
	}
	// Update is called once per frame
	void Update () {
		// While StaticVariables.mathclamp is set, y is held between -100 and -0.7; Jump clears
		// this flag for its one-second rise.
		if (StaticVariables.mathclamp) {
			Vector3 pos = GameObject.FindWithTag ("Player").transform.position;
			pos.y = Mathf.Clamp (GameObject.FindWithTag ("Player").transform.position.y, -100, -0.7f);
			GameObject.FindWithTag ("Player").transform.position = pos;
		}
		if( player.transform.localPosition.y < -1.879999){
			blueImage.GetComponent<Image>().enabled = true;
				}
		else if( player.transform.localPosition.y >= -1.879999){
				blueImage.GetComponent<Image>().enabled = false;
				}

		}

	public void OnPointerDown (PointerEventData eventData)
	{
		// Pressing sets a velocity of magnitude 1 down or up; releasing either button zeroes it.
		if (this.gameObject.tag == "Down") {
				DownBool = true;
			
				cMotor.SetVelocity (Vector3.down * 1);
		}
		if (this.gameObject.tag == "Up") {
				UpBool = true;
			
				cMotor.SetVelocity (Vector3.up * 1);
		}
	}
		public void OnPointerUp (PointerEventData eventData)
	{

		if (this.gameObject.tag == "Up") {
				UpBool=false;
				cMotor.SetVelocity (Vector3.zero);
				
		}
		if (this.gameObject.tag == "Down") {
				DownBool=false;
				cMotor.SetVelocity (Vector3.zero);
				
		}
		}

	}
