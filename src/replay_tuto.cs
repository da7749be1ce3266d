/*
 * Reloads the scene named tutorial when an object tagged Player enters.
 */
using UnityEngine;

public class replay_tuto : MonoBehaviour {
	void OnTriggerEnter2D (Collider2D other){
	if (other.tag == "Player") {
			Application.LoadLevel ("tutorial");}
}
}
