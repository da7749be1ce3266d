using UnityEngine;

public class cameraMove : MonoBehaviour {
	
	public float speed;
	private Vector2 movement;
	private float deltaTime;
// Camera's movement speed is changed when it moves through different speed GameOjects
	void Update () {
		if (!player_die.die_ins.player_died) {	// Player_Die script is used to determine whether the player is dead or alive.
			Application.targetFrameRate = 60;
			// The net speed is speed minus diff. With speed 5 and diff 1 the camera moves 4 units
			// per second. It stops once player_died is set.
			transform.position += new Vector3 ((speed-jump_script.ins.diff) * Time.smoothDeltaTime, 0, 0);
		}
	}
}
