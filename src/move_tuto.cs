/*
 * Moves this object right at speed units per second, using the smoothed frame time.
 */
using UnityEngine;

public class move_tuto : MonoBehaviour {
	public float speed;
	private Vector2 movement;

	float deltaTime = 0.0f;
	void LateUpdate(){
		deltaTime+=(Time.smoothDeltaTime-deltaTime)*0.1f;
	}
	void Update () {
		transform.position += new Vector3(speed*Time.smoothDeltaTime, 0f, 0f);
		}
}
