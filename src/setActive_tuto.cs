/*
 * Shows jump_t's score before incrementing it, then clears this object's animator and hides the
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
public class setActive_tuto : MonoBehaviour {
    public void SetAnimatorNull(){
        jump_t.ins.sco.text = "SCORE : " + jump_t.ins.score++;
		GetComponent <Animator> ().runtimeAnimatorController = null;
		gameObject.SetActive (false);

	}
}
