/*
 * Acts as a kill zone for objects leaving the play area. Each object entering the trigger is
 * matched by name or tag. Most matches are deactivated, added back to the matching pool list on
 * BGLooper_sky.ins, put under that pool's parent object and parked at x = 15. BGLooper_sky.ins has
 * to be set by its Awake before any collision. The checks are separate ifs, not else-ifs, so an
 * object matching several of them is handled by each.
 */
using UnityEngine;


public class destroy : MonoBehaviour	// used to destroy game objects and recycle it. Player_Die script is used to kill the trigger collider object
{
	void OnTriggerEnter2D(Collider2D coll){
		// When one of these child markers arrives, its parent's BoxCollider2D is turned back on.
		// For baba_sound, the collider on the parent's first child is re-enabled too.
		if (coll.name == "baba_sound" || coll.name == "reactive") {	
			coll.gameObject.transform.parent.gameObject.GetComponent<BoxCollider2D> ().enabled = true;	// this code gets executed if killer object hits baba
			if (coll.name == "baba_sound") {
				coll.gameObject.transform.parent.gameObject.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = true;
			}
		}
		if (coll.gameObject.tag == "wcf") {
			coll.gameObject.SetActive (false);
			if (coll.gameObject.transform) {
				BGLooper_sky.ins.wcf_list.Add (coll.gameObject);
				coll.transform.SetParent (  BGLooper_sky.ins.wcf_char_parent.transform);
			}
			Vector3 pos1=coll.gameObject.transform.position;
			pos1.x=15;
			coll.gameObject.transform.position = pos1;
		} 
		// Both tags go to the help pool, and the first child is reactivated so the item shows it
		// again when reused.
		if (coll.gameObject.tag == "object" || coll.gameObject.tag == "object_2") {
			coll.gameObject.SetActive (false);
			coll.gameObject.transform.GetChild (0).gameObject.SetActive (true);
			if(coll.gameObject.transform){
				BGLooper_sky.ins.help_list.Add(coll.gameObject);
				coll.transform.SetParent (  BGLooper_sky.ins.help_gm_parent.transform);
			}
			Vector3 h_pos=coll.gameObject.transform.position;
			h_pos.x=15;
			coll.gameObject.transform.position=h_pos;
		}
		if (coll.tag == "elep") {
			coll.gameObject.SetActive (false);
			BGLooper_sky.ins.elephant_list.Add (coll.gameObject);
			coll.transform.SetParent (  BGLooper_sky.ins.elephant_parent.transform);
			Vector3 e_pos = coll.gameObject.transform.position;
			e_pos.x = 15;
			coll.gameObject.transform.position = e_pos;
		}
		if (coll.gameObject.tag == "obs") {
			coll.gameObject.SetActive (false);
			if (coll.gameObject.transform) {
				BGLooper_sky.ins.obstacle_list.Add (coll.gameObject);
				coll.transform.SetParent (  BGLooper_sky.ins.obstacle_parent.transform);
			}
			Vector3 o_pos = coll.gameObject.transform.position;
			o_pos.x = 15;
			coll.gameObject.transform.position = o_pos;
		}
		if (coll.gameObject.tag == "object_baba") {
			// The child's en_start animator flag is cleared before deactivation, so a reused
			// object starts with it off.
			coll.gameObject.transform.GetChild (0).GetComponent<Animator> ().SetBool ("en_start", false);
			coll.gameObject.SetActive (false);
			 // Snaps the child back onto its parent's position, undoing any movement it made on
			 // its own.
			 coll.gameObject.transform.GetChild (0).transform.position=coll.gameObject.transform.position;
			if (coll.gameObject.transform) {
				BGLooper_sky.ins.baba_list.Add (coll.gameObject);
				coll.transform.SetParent (  BGLooper_sky.ins.baba_parent.transform);
			}
			Vector3 b_pos = coll.gameObject.transform.position;
			b_pos.x = 15;
			coll.gameObject.transform.position = b_pos;
		}
		if (coll.name.Contains ("colll") || coll.gameObject.tag == "object_plus") {
			// object_plus items stay active and are not pooled. Only their first child is
			// recentred and its collider re-enabled.
			if (coll.gameObject.tag == "object_plus") {
				coll.gameObject.transform.GetChild (0).transform.position = coll.gameObject.transform.position;
				coll.gameObject.transform.GetChild (0).GetComponent<BoxCollider2D> ().enabled = true;
			} else {
				// Any other object whose name contains colll goes to the collectable pool.
				coll.gameObject.SetActive (false);
				if (coll.gameObject.transform) {
					BGLooper_sky.ins.collectable_list.Add (coll.gameObject);
					coll.transform.SetParent (  BGLooper_sky.ins.collectable_parent.transform);
				}
				Vector3 pos = coll.gameObject.transform.position;
				pos.x = 15;
				coll.gameObject.transform.position = pos;
			}
		}
	}
}
