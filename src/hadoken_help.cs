/*
 * Handles hits on objects tagged "object" or "object_2": while the shared jump_script instance has
 * health above zero or ele_on set, it disables the object's collider, starts its end animation,
 * takes 0.1 from health, plays a sound and sends plus_1 along a spline. "object_help" objects are
 * just deactivated. At zero health, slider2 is shown and enCom hides it 0.2 seconds later.
 */
using System;
using UnityEngine;

public class hadoken_help : MonoBehaviour {
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "object" || other.tag == "object_2") {
			if (jump_script.ins.health.value > 0 || jump_script.ins.ele_on) {
				other.enabled = false;
				other.GetComponent<Animator> ().SetBool ("endStart1", true);
				jump_script.ins.health.value -= 0.1f;
				jump_script.ins.source.PlayOneShot (jump_script.ins.help_sound, 0.4f);
				// LeanTween treats the first and last points as spline control points, so plus_1
				// travels from the hit object's position to (2.85, 2.56).
				Vector3[] path = {
					Vector3.zero,
					other.transform.position,
					new Vector3(2.85f,2.56f,0f),
					Vector3.zero
				};

				LeanTween.moveSpline(jump_script.ins.plus_1.gameObject, path, 0.8f).setEase(LeanTweenType.easeInCirc).setOnComplete(delegate(System.Object onComplete){ 				//всё остановить и положить на место!
					setactivefalse.setact_ins.SetAnimatorNull();
					jump_script.ins.stopPlus1 ();
				});
				jump_script.ins.plus_1.gameObject.SetActive (true);
			} else if (jump_script.ins.health.value <= 0) {
				jump_script.ins.slider2.gameObject.SetActive (true);
				Invoke ("enCom", 0.2f);
			}
		}
		if (other.tag == "object_help") {
			if (jump_script.ins.health.value > 0 || jump_script.ins.ele_on) {
				other.gameObject.SetActive (false);
			} else if (jump_script.ins.health.value <= 0) {
				jump_script.ins.slider2.gameObject.SetActive (true);
				Invoke ("enCom", 0.2f);
			}
		}
	}
	void enCom(){
		jump_script.ins.slider2.gameObject.SetActive (false);
	}
}
