/*
 * Caches its Animator at Start and watches for trigger contacts from Player-tagged colliders.
 */
using UnityEngine;

public class obs_scr : MonoBehaviour {
	

	private Animator animator;


	void Start () {
		animator = GetComponent<Animator>();
	}

	void OnTriggerEnter2D(Collider2D other){

		if (other.tag == "Player") {
		}
	}
}
