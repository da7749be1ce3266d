/*
 * Destroys any object entering this 2D trigger if it has one of seven tags or is named
 * "coll3_tuto" or "elephant_tuto".
 */
using UnityEngine;

public class destroy_t : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll){

		if((coll.gameObject.tag == "object") || (coll.gameObject.tag == "green_grass") ||
			(coll.gameObject.tag == "cloud") || (coll.gameObject.tag == "platform") ||
			(coll.gameObject.tag == "start_plat") || (coll.gameObject.tag == "mountain") || (coll.gameObject.tag == "obs")||(coll.gameObject.name == "coll3_tuto"))
		{

			Destroy(coll.gameObject);

		}


		if(coll.gameObject.name == "elephant_tuto"){
			Destroy(coll.gameObject);
		}

	}
	

}
