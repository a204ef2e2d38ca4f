/*
 * Starts a timed jump when the jump button is pressed, either through JumpAnimation from the UI
 * or, on mobile, by a touch raycast hitting a JumpBtn-tagged collider. For one second the player
 * rises with motor gravity zeroed and the StaticVariables.mathclamp height clamp lifted. After
 * that, IdleAnimation restores the clamp and clears the jump flags.
 */
using UnityEngine;
using System.Collections;

public class Jump : MonoBehaviour {
	bool isJumped = false;
	private CharacterController controller;
	RaycastHit hit;
	Ray ray;

	public float TimeGravityReduce;
	public  Transform Player;
	void Start () {
		Player = GameObject.FindWithTag ("Player").transform;
		controller = Player.GetComponent<CharacterController>();
	}
	void Update ()
	{
		if(isJumped)
		{
			StaticVariables.mathclamp = false;
			// Rises 3 units per second, so the one-second jump lifts the player about 3 units
			// before the clamp returns.
			controller.Move(Vector3.up * 3 * Time.deltaTime);
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
		// Only the first touch, on the frame it begins, is tested.
		if (Input.touchCount <= 0) {
			return;
		}
		
		Touch touch = Input.touches[0];
		
		if (touch.phase == TouchPhase.Began) {
			OnTouchBegan(touch.position);
		}
		}
	}
	void OnTouchBegan(Vector3 screenPos)
	{
		Ray ray = Camera.main.ScreenPointToRay(screenPos);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit)) {
			if (hit.collider.gameObject.tag == "JumpBtn") {
				JumpAnimation();
			}
		}
		
	}

	public void JumpAnimation()
	{
		isJumped = true;
		StaticVariables.mathclamp = false;
		Player.GetComponent<CharacterMotor> ().inputJump = true;
		Player.GetComponent<CharacterMotor> ().movement.gravity = 0;
		StaticVariables.isHorseAnimatingJumporRearUp = true;
		StartCoroutine(IdleAnimation());
	}
	IEnumerator IdleAnimation()
	{
		yield return new WaitForSeconds(1);
				isJumped = false;
				StaticVariables.mathclamp = true;

		StaticVariables.isHorseAnimatingJumporRearUp = false;
		Player.GetComponent<CharacterMotor> ().movement.gravity = 0;
	}
	IEnumerator Gravityoutine()
	{
		yield return new WaitForSeconds(0.25f);
		Player.GetComponent<CharacterMotor> ().movement.gravity = 0.5f;
	}
}
