/*
 * Pushes each background panel entering this trigger ahead by three of its own widths.
 */
using UnityEngine;

public class BGLooper : MonoBehaviour
{

	int numBGPanels = 3;
	void OnTriggerEnter2D(Collider2D coll){
		Debug.Log("sky:"+coll.name);
		float widthOfBGObject = coll.bounds.size.x;
		Vector3 pos = coll.transform.position;
		pos.x += widthOfBGObject * numBGPanels ;
		coll.transform.position = pos;
	}
}
