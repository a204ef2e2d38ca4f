/*
 * Moves a CharacterController every physics step. When the previous move touched ground, it
 * rebuilds the velocity from the Horizontal and Vertical axes in local space at speed, and holding
 * "j" sets an upward jumpSpeed.
 */
using UnityEngine;

public class SharkJump : MonoBehaviour {

     private bool grounded = false;
    public float speed = 6.0f;
    public float jumpSpeed = 8.0f;
    public float gravity = 20.0f;
    private Vector3 moveDirection = Vector3.zero;
    
	// Use this for initialization
	void Start () {
		
	}
	
    void FixedUpdate()
    {

        if (grounded)
        {
            moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
            if (Input.GetButton("j"))
                moveDirection.y = jumpSpeed;

        }


        // Gravity applies on every step. Airborne, the horizontal velocity keeps its last grounded
        // value while y drops by 20 × 0.02 = 0.4 per step at the default fixed timestep.
        moveDirection.y -= gravity * Time.deltaTime;
        CharacterController controller = GetComponent<CharacterController>();
        CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
        // Input and jumping are read only after a move that collided below.
        grounded = (flags & CollisionFlags.CollidedBelow) != 0;
    }

    void Update()
    {
    }

}
