/*
 * Shows hadoken_gm at the player's x and the touched object's y with a sound, and hides it 0.6
 * seconds later.
 */
using UnityEngine;

public class hadoken_touch : MonoBehaviour {
	public GameObject hadoken_gm;
    public GameObject player;
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "object" || other.tag=="object_2") {
			// && binds tighter than ||, so bubble_bool_on being true is enough whatever health and
			// fly_bool_on are.
			if (jump_script.ins.health.value > 0 && jump_script.ins.fly_bool_on==false || jump_script.ins.bubble_bool_on==true) {
				hadoken_gm.transform.position = new Vector2 (player.gameObject.transform.position.x, other.gameObject.transform.position.y);
				hadoken_gm.SetActive (true);
				jump_script.ins.source.PlayOneShot (jump_script.ins.hadoken_sound, 0.9f);
				Invoke ("stopHadoken", 0.6f);
			} else if (jump_script.ins.health.value <= 0) {
				hadoken_gm.SetActive (false);
			}
		}
	}
	void stopHadoken()
	{
		hadoken_gm.SetActive (false);
	}
}
