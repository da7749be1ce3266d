/*
 * shivStill sets the shiv animator's "shiv_still" flag, hides the shiv's second child, calls
 * shivSti and shows the regenerate button.
 */
using UnityEngine;

public class shiv_regen : MonoBehaviour {


	public void shivStill(){
		player_die.die_ins.shiv.GetComponent<Animator>().SetBool("shiv_still",true);
		player_die.die_ins.shiv.transform.GetChild (1).gameObject.SetActive(false);
		player_die.die_ins.shivSti ();
		player_die.die_ins.regenerate_button.gameObject.SetActive (true);
	}
	


}
