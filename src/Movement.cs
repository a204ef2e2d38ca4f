using UnityEngine;

/// <summary>
/// Moves a CharacterController by the input read in MoveVertical.
/// </summary>
public class Movement : MonoBehaviour {
	private CharacterController cc;
	public float MoveSpeed = 6f;
    private Vector3 moveDirection = Vector3.zero;

	// Use this for initialization
	void Start () {
		cc = GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void MoveVertical(){
		Vector3 forward = new Vector3(Input.GetAxis("Up"),  0,Input.GetAxis("Vertical"));
		
		// Converts the read direction from local to world space and moves at MoveSpeed.
		moveDirection = this.transform.TransformDirection(forward);
		moveDirection *= MoveSpeed;
		cc.Move(moveDirection * Time.deltaTime);
	}	
}
