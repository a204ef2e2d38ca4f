using UnityEngine;

/// <summary>
/// Holds a move direction for a CharacterController; the input read in MoveVertical is not yet
/// applied to it.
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
		
		// Converts the stored direction from local to world space; each call reapplies the current
		// rotation.
		moveDirection = this.transform.TransformDirection(moveDirection);
		
	}	
}
