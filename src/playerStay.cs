/*
 * When a Player-tagged body touches this object, it ends the player's ele and bubble states
 * through the shared jump_script instance and sets the run flag.
 */
using UnityEngine;

public class playerStay : MonoBehaviour {

	
	void OnCollisionEnter2D (Collision2D coll)
	{
		if (coll.gameObject.tag == "Player") {
            jump_script.ins.anim.SetBool("ele", false);
            jump_script.ins.anim.SetBool("bubble", false);
            jump_script.ins.anim.SetBool("complete", true);
            jump_script.ins.ele_on = false;
            jump_script.ins.bubble_bool_on = false;
            jump_script.ins.anim.SetBool("complete", false);
            // Invoke counts scaled time, so a paused game delays stopRun.
            Invoke("stopRun", 1f);
            jump_script.ins.anim.SetBool("run",true);

        }
    }

    private void stopRun()
    {
        jump_script.ins.anim.SetBool("run", true);
    }

}
