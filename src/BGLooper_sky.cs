using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This is the kill-zone trigger. Objects leaving view are moved ahead or swapped with a random
/// pooled one. ins holds the latest instance, so other scripts can reach the lists.
/// </summary>
public class BGLooper_sky : MonoBehaviour   // This script is used to recycle game objects
{
	int numBGPanels = 4;
	// To use recycling game objects as list
	public GameObject[] short_plat;
	public GameObject elephant_parent, elephant_gm, wcf_char_parent, platform_parent, help_gm_parent,obstacle_parent, collectable_parent, baba_parent;
	public GameObject[] help_array, obstacle_array,baba_array;
	/// <summary>
	/// These are the indexes of the next array entry each Add method feeds into its pool.
	/// </summary>
	int list_count_help = 3,list_count_obs=3,list_count_baba=0;

	public List<GameObject> elephant_list=new List<GameObject>(), wcf_list=new List<GameObject>(),platform_list=new List<GameObject>(),help_list=new List<GameObject>(),obstacle_list=new List<GameObject>(),collectable_list=new List<GameObject>(),baba_list=new List<GameObject>(),mountain=new List<GameObject>();
	// To use recycling game objects as list
	public static BGLooper_sky ins;
	void Awake(){
		ins = this;
	}

	void OnTriggerEnter2D(Collider2D coll){
	// This cloud is reset to x = 14, and jump_script's cloud object is hidden.
	if(coll.name=="cloud_for_hanuman"){
			Vector3 pos = coll.transform.position;
			pos.x = 14;
			coll.transform.position = pos;
			jump_script.ins.cloud_hanuman.SetActive(false);
		}
		if(coll.gameObject.tag =="cloud" || coll.gameObject.tag=="green_grass" ){	// It will be recongnized if kill trigger collider will touch outer layer!
			float widthOfBGObject = coll.bounds.size.x;
			Vector3 pos = coll.transform.position;
			// A strip has four panels: a width of 10 moves x by 40.
			pos.x += widthOfBGObject * numBGPanels ;
			coll.transform.position = pos;
		}else if(coll.gameObject.tag =="mountain"){
			// The leaving mountain joins the pool before the pick, so the pool is never empty and
			// the same one may return.
			coll.gameObject.SetActive(false);
			mountain.Add(coll.gameObject);
			int rand_mountain=Random.Range(0,mountain.Count);
				GameObject mountain_=mountain[rand_mountain];
				Vector3 pos_mountain=mountain_.transform.position;
				pos_mountain.x=10;
				mountain_.transform.position=pos_mountain;
				mountain_.SetActive(true);
				// The chosen mountain leaves the pool while it is on screen.
				mountain.RemoveAt(rand_mountain);
		}else if(coll.name.Contains("evil")){	// "coll.gameObject.tag" is same for all, here is no tag as per that! you have to add names!! 
			Vector3 pos=coll.transform.position;
			// It re-enters somewhere between x 8 and 50.
			pos.x=Random.Range(8f,50f);
			pos.y=Random.Range(2.2f,1.7f);
			coll.transform.position=pos;

		}else if(coll.gameObject.tag =="main_platform"){
			// Main platforms are hidden and never pooled.
			coll.gameObject.SetActive(false);
		}else if(coll.gameObject.tag =="platform"){
			// The child collider is switched back on so a reused platform starts with it enabled.
			coll.gameObject.transform.GetChild(0).gameObject.transform.GetComponent<BoxCollider2D>().enabled=true;
			coll.gameObject.SetActive(false);
			Vector3 pos2 = coll.transform.position;
			pos2.x = 13.5f;
			coll.transform.position = pos2;
	
				if (coll.gameObject.transform) {
					platform_list.Add (coll.gameObject);
				} 
			// The pick includes the platform just added. It spawns at x 13.5 with y between -1.4
			// and 0.72.
			int rand_plat=Random.Range(0,platform_list.Count);
			GameObject plat=platform_list[rand_plat];
				Vector3 pos=plat.transform.position;
				pos.x=13.5f;
				pos.y=Random.Range(-1.4f,0.72f);
				plat.transform.position=pos;
				plat.SetActive(true);
				platform_list.RemoveAt(rand_plat);
				
		}
}
	// Using this we can add random game objects everytime when old ones are ossolete!

	public void AddHelp(){
		if (list_count_help < help_array.Length) {
			help_list.Add (help_array [list_count_help++]);
		}
	}
	public void AddObs(){
		if (list_count_obs < obstacle_array.Length) {
			obstacle_list.Add (obstacle_array [list_count_obs++]);
		}
	}
	public void AddBaba(){
		if(list_count_baba < baba_array.Length){
			baba_list.Add (baba_array[list_count_baba++]);
		}
	}
	// Using this we can add random game objects everytime when old ones are ossolete!
}
