/*
 * Re-enables a Player-tagged object's BoxCollider2D on entering this trigger, when it was
 * disabled.
 */
using UnityEngine;

public class active_player_up : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "Player") {
            if (!other.gameObject.GetComponent<BoxCollider2D> ().enabled) {
                other.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
            }
        }
    }
}
