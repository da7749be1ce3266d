/*
 * When a "Player"-tagged collider enters this trigger, it stops the moveUp coroutine, clears the
 * flying flags, returns the body to physics and switches the animation to running.
 */
using UnityEngine;

public class stopAll : MonoBehaviour {


	void OnTriggerEnter2D(Collider2D coll){
	
		if(coll.gameObject.tag == "Player"){

			// Stopping by name only affects coroutines that were started with the string overload.
			jump_script.ins.StopCoroutine("moveUp");

			jump_script.ins.fly_bool_on = false;
			jump_script.ins.ele_on = false;
			coll.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
			jump_script.ins.anim.SetBool("flying",false);
			jump_script.ins.anim.SetBool("fly_start",false);
			jump_script.ins.rays.SetActive(false);
			jump_script.ins.anim.SetBool("run",true);
		}


	}
}
