/*
 * Advances the score by one point per SetAnimatorNull call and fires the score-driven events:
 * difficulty steps, heart rewards, spawn-list growth, one-time unlock panels and unlock texts. The
 * class publishes itself through the static setact_ins in Awake. Temporary UI is undone by helper
 * methods queued by name with Invoke. local_key keeps the heart fill bar restarting every 20
 * points.
 */
using UnityEngine;
using UnityEngine.UI;


	public class setactivefalse : MonoBehaviour {

	/// <summary>
	/// Number of hearts this object has granted. It is subtracted from score/20 so the fill bar
	/// covers one 20-point cycle: at score 27 with local_key 1 the fill is 1.35 - 1 = 0.35.
	/// </summary>
	int local_key;
	/// <summary>
	/// Set in Awake, so it refers to whichever instance woke last.
	/// </summary>
	public static setactivefalse setact_ins;
	public int counter;
	/// <summary>
	/// Fetched by object name on every tenth point, not cached once.
	/// </summary>
	color_change otherScript;


	void Awake(){
		setact_ins = this;
	}
	


	public void popup_hg_stop(){
		jump_script.ins.popup_hg_text.gameObject.SetActive (false);
	}




	/// <summary>
	/// The score is incremented first, so every check below sees the new value. At score 20 the
	/// fill is 20/20 - 0 = 1.0 before local_key becomes 1 further down, and nullHeart later clears
	/// it.
	/// </summary>
	public void SetAnimatorNull(){
		jump_script.ins.score +=1;

		jump_script.ins.temple_slider.value=jump_script.ins.temple_slider.value+1;

		player_die.die_ins.red_load_heart.fillAmount = (jump_script.ins.score/20f) - local_key; // 20 skorda 1'e dolsun.

		// Each tenth point adds another reference to elephant_gm, so the list grows by one entry
		// each time.
		if(jump_script.ins.score %10 == 0){
			jump_script.ins.diff += 0.1f; 
			otherScript = GameObject.Find ("main_sky").GetComponent<color_change> ();
			BGLooper_sky.ins.elephant_list.Add (BGLooper_sky.ins.elephant_gm);

			player_die.die_ins.BoostPointFetch ();
			otherScript.Pr ();
		}



		// Kalbi 20 skorda artiraniak bolum.
		if(jump_script.ins.score % 20 == 0){
			local_key+=1; // kalp sayisi artir.
			jump_script.ins.heart_key+=1;
			jump_script.ins.heart_key_text.text = "" + jump_script.ins.heart_key;
			player_die.die_ins.heart_effect.gameObject.SetActive(true);
			// Invoke runs on scaled time. At score 20 the unlock block below sets Time.timeScale
			// to 0, so this reset waits until the game resumes.
			Invoke ("nullHeart",0.4f);
		}

	


		if(jump_script.ins.score == 15){
			jump_script.ins.down_cloud.GetComponent<Animator>().enabled = true;
			// stopDownCloud deactivates the whole down_cloud object, not just its animator.
			Invoke ("stopDownCloud",3f);
		}


		// Highscore popup:
		if(jump_script.ins.score > PlayerPrefs.GetInt("highscore") && jump_script.ins.new_hg_bool == false){

			jump_script.ins.new_hg_bool = true;
			jump_script.ins.popup_hg_text.gameObject.SetActive(true);
			Invoke ("popup_hg_stop",3f);
		}


		// Scores 2, 20, 50, 125 and 200 each open the unlock panel once, guarded by their chek
		// flag. Each pauses time, disables the pause button and stores the current score as a
		// highscore. When flying, the player body is made kinematic so physics stops moving it.
		if(jump_script.ins.score == 2 && !jump_script.ins.chek1){

			jump_script.ins.i_.gameObject.SetActive(true);
			jump_script.ins.i_.GetComponent<Animator>().enabled = true;
			Time.timeScale = 0;
			jump_script.ins.unlock_panel.GetComponent<Animator>().runtimeAnimatorController = jump_script.ins.slide_down;
			player_die.die_ins.pause_bt.interactable = false;
			first_scene_sc.fsc_ins.insidePanel();
			player_die.die_ins.StoreHighscore(jump_script.ins.score);
			first_scene_sc.fsc_ins.popUp();

			if(jump_script.ins.fly_bool_on){
				jump_script.ins.player_go.GetComponent<Rigidbody2D>().isKinematic = true;
			}

			jump_script.ins.chek1 = true;
		}


		if(jump_script.ins.score == 20 && !jump_script.ins.chek2){

			jump_script.ins.i_.gameObject.SetActive(true);
			jump_script.ins.i_.GetComponent<Animator>().enabled = true;
			player_die.die_ins.pause_bt.interactable = false;
			first_scene_sc.fsc_ins.insidePanel();
			player_die.die_ins.StoreHighscore(jump_script.ins.score);
			first_scene_sc.fsc_ins.popUp();
			jump_script.ins.unlock_panel.GetComponent<Animator>().runtimeAnimatorController = jump_script.ins.slide_down;

			if(jump_script.ins.fly_bool_on){
				jump_script.ins.player_go.GetComponent<Rigidbody2D>().isKinematic = true;
			}

			jump_script.ins.chek2 = true;
			Time.timeScale = 0;

		}

		if(jump_script.ins.score == 50 && !jump_script.ins.chek3){

			jump_script.ins.i_.gameObject.SetActive(true);
			jump_script.ins.i_.GetComponent<Animator>().enabled = true;
			player_die.die_ins.pause_bt.interactable = false;
			first_scene_sc.fsc_ins.insidePanel();
			player_die.die_ins.StoreHighscore(jump_script.ins.score);
			first_scene_sc.fsc_ins.popUp();
			jump_script.ins.unlock_panel.GetComponent<Animator>().runtimeAnimatorController = jump_script.ins.slide_down;

			if(jump_script.ins.fly_bool_on){
				jump_script.ins.player_go.GetComponent<Rigidbody2D>().isKinematic = true;
			}

			jump_script.ins.chek3 = true;
			Time.timeScale = 0;
		}

		if(jump_script.ins.score == 125 && !jump_script.ins.chek4){

			jump_script.ins.i_.gameObject.SetActive(true);
			jump_script.ins.i_.GetComponent<Animator>().enabled = true;
			player_die.die_ins.pause_bt.interactable = false;
			first_scene_sc.fsc_ins.insidePanel();
			player_die.die_ins.StoreHighscore(jump_script.ins.score);
			first_scene_sc.fsc_ins.popUp();
			jump_script.ins.unlock_panel.GetComponent<Animator>().runtimeAnimatorController = jump_script.ins.slide_down;

			if(jump_script.ins.fly_bool_on){
				jump_script.ins.player_go.GetComponent<Rigidbody2D>().isKinematic = true;
			}

			jump_script.ins.chek4 = true;
			Time.timeScale = 0;
		}

		if(jump_script.ins.score == 200 && !jump_script.ins.chek5){

			// The last milestone also hides the temple slider that each point has been filling.
			jump_script.ins.temple_slider.gameObject.SetActive(false);
			jump_script.ins.i_.gameObject.SetActive(true);
			jump_script.ins.i_.GetComponent<Animator>().enabled = true;
			player_die.die_ins.pause_bt.interactable = false;
			first_scene_sc.fsc_ins.insidePanel();
			player_die.die_ins.StoreHighscore(jump_script.ins.score);
			first_scene_sc.fsc_ins.popUp();
			jump_script.ins.unlock_panel.GetComponent<Animator>().runtimeAnimatorController = jump_script.ins.slide_down;

			if(jump_script.ins.fly_bool_on){
				jump_script.ins.player_go.GetComponent<Rigidbody2D>().isKinematic = true;
			}

			jump_script.ins.chek5 = true;
			Time.timeScale = 0;
		}



		// This runs after the milestone checks, so at score 10 both tenth-point blocks fire in the
		// same call.
		if(jump_script.ins.score %10 == 0){
			BGLooper_sky.ins.AddObs ();
			BGLooper_sky.ins.AddHelp ();
		}


		// AddBaba runs every time one of these scores is reached. babaTextAnStart shows the unlock
		// text only when that score's flag is still false.
		if(jump_script.ins.score == 7
		   || jump_script.ins.score == 14
		   || jump_script.ins.score == 32
		   || jump_script.ins.score == 45){
			babaTextAnStart ();
			BGLooper_sky.ins.AddBaba ();
		}

		if(jump_script.ins.score == 25){
			// Score only rises by one per call, so these two short platforms are added once per
			// run.
			BGLooper_sky.ins.platform_list.Add(BGLooper_sky.ins.short_plat[0]);
			BGLooper_sky.ins.platform_list.Add(BGLooper_sky.ins.short_plat[1]);
		}





		// The label is refreshed last, after all events for this point have run.
		jump_script.ins.sco.text = "SCORE : " + jump_script.ins.score;

	}


	public void stopDownCloud(){
		jump_script.ins.down_cloud.SetActive(false);
	}


	/// <summary>
	/// Each score has its own flag, which is saved through PlayerPrefsX so the unlock text is not
	/// shown again once set. The text is hidden two seconds later.
	/// </summary>
	public void babaTextAnStart(){

		if(jump_script.ins.score == 7 && !jump_script.ins.baba_chek1){
			jump_script.ins.baba_unlock_text.gameObject.SetActive(true);
			jump_script.ins.baba_chek1 = true;
			PlayerPrefsX.SetBool("baba_chekp1",jump_script.ins.baba_chek1);
			Invoke("babaTextAnStop",2f);
		}


		if(jump_script.ins.score == 14 && !jump_script.ins.baba_chek2){
			jump_script.ins.baba_unlock_text.gameObject.SetActive(true);
			jump_script.ins.baba_chek2 = true;
			PlayerPrefsX.SetBool("baba_chekp2",jump_script.ins.baba_chek2);
			Invoke("babaTextAnStop",2f);
		}


		if(jump_script.ins.score == 32 && !jump_script.ins.baba_chek3){
			jump_script.ins.baba_unlock_text.gameObject.SetActive(true);
			jump_script.ins.baba_chek3 = true;
			PlayerPrefsX.SetBool("baba_chekp3",jump_script.ins.baba_chek3);
			Invoke("babaTextAnStop",2f);
		}


		if(jump_script.ins.score == 45 && !jump_script.ins.baba_chek4){
			jump_script.ins.baba_unlock_text.gameObject.SetActive(true);
			jump_script.ins.baba_chek4 = true;
			PlayerPrefsX.SetBool("baba_chekp4",jump_script.ins.baba_chek4);
			Invoke("babaTextAnStop",2f);
		}
	}

	public void babaTextAnStop(){
		jump_script.ins.baba_unlock_text.gameObject.SetActive(false);
	}


	/// <summary>
	/// Called 0.4 s after a heart reward. It empties the fill bar for the next 20-point cycle and
	/// hides the heart effect.
	/// </summary>
	public void nullHeart(){
		player_die.die_ins.red_load_heart.fillAmount = 0f;
		player_die.die_ins.heart_effect.gameObject.SetActive(false);
	}
		
}
