// Small working stand-in for the engine's standard CharacterMotor script: it moves its controller each frame by its velocity, which gravity pulls down.
using UnityEngine;

public class CharacterMotorMovement {
	public float gravity = 10;
}

public class CharacterMotor : MonoBehaviour {
	public CharacterMotorMovement movement = new CharacterMotorMovement ();
	public bool inputJump;
	Vector3 velocity;

	public void SetVelocity (Vector3 velocity) {
		this.velocity = velocity;
	}

	void Update () {
		velocity.y -= movement.gravity * Time.deltaTime;
		GetComponent<CharacterController> ().Move (velocity * Time.deltaTime);
	}
}
