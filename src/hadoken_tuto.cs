/*
 * Handles 2D trigger contacts. "object" and "h" targets get their animator's "endStart1" flag set,
 * and "h" targets also show the shared plus_1 marker. "object_help" targets play a sound, cost
 * health and are destroyed.
 */
using UnityEngine;

public class hadoken_tuto : MonoBehaviour {




	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "object" || other.tag == "h") {

			other.gameObject.GetComponent<Animator>().SetBool("endStart1",true);

			if(other.tag == "h"){
				jump_t.ins.plus_1.GetComponent<Animator>().runtimeAnimatorController = jump_t.ins.plus_1_con;
				// The marker is placed 1.2 units above the hit object.
				jump_t.ins.plus_1.transform.position = new Vector2(other.transform.position.x,other.transform.position.y+1.2f);
				jump_t.ins.plus_1.gameObject.SetActive(true);


			}


		}


		if(other.tag == "object_help"){
			jump_t.ins.source.PlayOneShot(jump_t.ins.help_sound);
			jump_t.ins.health_t.value-=0.1f;
			Destroy(other.gameObject);
		}

	} 




}
