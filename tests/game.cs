/*
 * Plays level 1 through the commands of the play base class (load, tap, touch, leave, land,
 * frames, call, click) and checks what the scripts leave in named objects, components, PlayerPrefs
 * and printed lines. Each Fact runs its own load and reads state through the helpers below: the
 * player singleton, its Animator, the last one-shot sound, and score_to, which raises the score
 * one call at a time. Expected numbers rest on the stub components, which record rather than
 * simulate: forces add up in Rigidbody2D.force, and sounds pile up in AudioSource.one_shots.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class game : play {

	/// <summary>
	/// Read afresh on each use, so after a second load in one test it gives whatever
	/// jump_script.ins holds at that point.
	/// </summary>
	jump_script player { get { return jump_script.ins; } }
	Animator anim { get { return get<Animator> ("player"); } }
	/// <summary>
	/// The newest entry in the player's one-shot list; this throws ArgumentOutOfRangeException if
	/// no sound has been played yet.
	/// </summary>
	string last_sound { get { List<AudioClip> clips = get<AudioSource> ("player").one_shots; return clips [clips.Count - 1].name; } }

	// Adds points as hadoken_help does when the +1 marker lands, closing the unlock pauses.
	void score_to (int score) {
		// Each pass adds points through one call; a pause that falls short of the target is closed
		// so play goes on, but one reached at the target is left open. That is why score_to (2) is
		// followed by a check that Time.timeScale is 0.
		while (player.score < score) {
			run ("call setactivefalse SetAnimatorNull");
			if (Time.timeScale == 0f && player.score < score)
				run ("call player unlockClose");
		}
	}

	[Fact]
	public void tap_jumps_within_the_count_and_the_camera_runs () {
		// One tap adds 6000 upward. A second tap before landing adds nothing, while touching
		// platform0 and letting a frame pass allows another jump, so the force sum reaches 6000 +
		// 6000 = 12000.
		run ("load 1", "tap");
		Rigidbody2D body = get<Rigidbody2D> ("player");
		Assert.Equal (6000f, body.force.y);
		Assert.Equal ("jump1", last_sound);
		run ("tap");
		Assert.Equal (6000f, body.force.y);
		Assert.True (anim.GetBool ("isJump"));
		run ("touch player platform0", "frames 1", "tap");
		Assert.Equal (12000f, body.force.y);
		// diff is set before the camera and ground positions are taken, so the distances checked
		// after 60 frames are the ones for diff 1.
		player.diff = 1f;
		float camera = find ("mainCamera").transform.position.x, ground = find ("MoveObject").transform.position.x;
		run ("frames 60");
		// The third argument rounds both values to 3 decimals before comparing, which absorbs
		// float drift built up over the frames.
		Assert.Equal (2f, find ("mainCamera").transform.position.x - camera, 3);
		Assert.Equal (-3f, find ("MoveObject").transform.position.x - ground, 3);
	}

	[Fact]
	public void leaving_objects_loop_and_platforms_fill_from_the_pools () {
		// Each touch names the looper, then the object that leaves, then its tag: the cloud is
		// expected to wrap to x 4, the ground to hide, and one of three mountains to come out of
		// the pool, leaving 2 in it.
		run ("load 1", "touch BGLooper_sky cloud cloud", "touch BGLooper_sky ground main_platform", "touch BGLooper_sky mountain_old mountain");
		BGLooper_sky sky = BGLooper_sky.ins;
		Assert.Equal (4f, find ("cloud").transform.position.x);
		Assert.False (shown ("ground"));
		Assert.Equal (2, sky.mountain.Count);
		foreach (string name in new string[] { "mountain0", "mountain1", "mountain_old" })
			Assert.Equal (!sky.mountain.Contains (find (name)), find (name).activeSelf && find (name).transform.position.x == 10f);
		run ("touch BGLooper_sky platform0");
		Assert.Equal (2, sky.platform_list.Count);
		// Takes the first shown platform among the three; after the touch only one stays outside
		// the pool, as checked next.
		GameObject next = find ("platform0").activeSelf ? find ("platform0") : find ("platform1").activeSelf ? find ("platform1") : find ("platform2");
		Assert.True (next.activeSelf && !sky.platform_list.Contains (next));
		Assert.Equal (13.5f, next.transform.position.x);
		Assert.True (next.transform.GetChild (0).GetComponent<Collider2D> ().enabled);
		GameObject marker = next.transform.GetChild (0).gameObject;
		// Touching and leaving the marker is repeated until the platform gains a third child, with
		// the collider turned back on before each pass so every touch starts from the enabled
		// state checked above. After 100 tries without one, GetChild (2) fails.
		for (int i = 0; i < 100 && next.transform.childCount == 2; i++) {
			marker.GetComponent<Collider2D> ().enabled = true;
			run ("touch setObjects " + marker.name, "leave setObjects " + marker.name);
		}
		// Index 2 is the first object placed on the platform, after its own two children.
		GameObject placed = next.transform.GetChild (2).gameObject;
		Assert.True (placed.activeSelf);
		// While placed it is out of the help and collectable pools; on destroy it must be hidden,
		// parked at x 15, removed from the platform and back in one of the four pools.
		Assert.DoesNotContain (placed, sky.help_list);
		Assert.DoesNotContain (placed, sky.collectable_list);
		run ("touch destroy " + placed.name);
		Assert.False (placed.activeSelf);
		Assert.Equal (15f, placed.transform.position.x);
		Assert.Equal (2, next.transform.childCount);
		Assert.True (sky.help_list.Contains (placed) || sky.collectable_list.Contains (placed) || sky.wcf_list.Contains (placed) || sky.elephant_list.Contains (placed));
	}

	[Fact]
	public void empty_pools_leave_platforms_bare () {
		run ("load 1");
		BGLooper_sky sky = BGLooper_sky.ins;
		// All five pools are emptied so that no marker touch has anything to place.
		foreach (List<GameObject> pool in new List<GameObject>[] { sky.help_list, sky.collectable_list, sky.wcf_list, sky.elephant_list, sky.obstacle_list })
			pool.Clear ();
		for (int i = 0; i < 40; i++) {
			// Both colliders are enabled in one chained assignment before each round of touches.
			get<Collider2D> ("s_Other0").enabled = get<Collider2D> ("setObs0").enabled = true;
			run ("touch setObjects s_Other0", "touch setObjects setObs0", "leave setObjects s_Other0", "leave setObjects setObs0");
		}
		// Forty rounds with empty pools leave platform0 with only its own two children and raise
		// no error.
		Assert.Equal (2, find ("platform0").transform.childCount);
	}

	[Fact]
	public void energy_orbs_fill_and_hits_drain_the_bar () {
		run ("load 1");
		Slider health = get<Slider> ("health");
		// Health starts from 0.5; the orb's effect shows at 50 frames, but the bar only reaches
		// 0.6 after 10 more frames, with the orb at y 2.33.
		health.value = 0.5f;
		run ("touch player orb energy", "frames 50");
		Assert.True (get<Animator> ("orb").GetBool ("e_start"));
		Assert.Equal (0.5f, health.value);
		run ("frames 10");
		Assert.Equal (0.6f, health.value, 3);
		Assert.Equal (2.33f, find ("orb").transform.position.y, 3);
		// A hit takes the bar back from 0.6 to 0.5 and turns off the rock's collider, so the same
		// rock cannot hit twice.
		run ("touch player rock obs");
		Assert.Equal (0.5f, health.value, 3);
		Assert.True (anim.GetBool ("hit") && !get<Collider2D> ("rock").enabled && get<Animator> ("rock").GetBool ("endStart"));
		run ("frames 20");
		Assert.False (anim.GetBool ("hit"));
		run ("touch player gem object_2");
		Assert.Equal ("collectable_sound", last_sound);
	}

	[Fact]
	public void the_wave_helps_and_scores_only_with_energy () {
		// The wave needs energy: with health left as loaded, helping costs energy down to 0.9, and
		// the +1 marker turns into a point within 49 frames.
		run ("load 1", "touch hadoken_touch helper object");
		Assert.True (shown ("hadoken_gm"));
		Assert.Equal ("hadoken_sound", last_sound);
		run ("touch hadoken_help helper");
		Assert.Equal (0.9f, get<Slider> ("health").value, 3);
		Assert.Equal ("help_sound", last_sound);
		Assert.True (shown ("plus_1"));
		run ("frames 49");
		Assert.Equal (1, player.score);
		Assert.Equal ("SCORE : 1", text ("sco"));
		Assert.False (shown ("plus_1") || shown ("hadoken_gm"));
		// With an empty bar the same touches show neither the wave nor the marker; slider2 flashes
		// for under 13 frames and the score stays at 1.
		get<Slider> ("health").value = 0f;
		run ("touch hadoken_touch poor object", "touch hadoken_help poor");
		Assert.False (shown ("hadoken_gm") || shown ("plus_1"));
		Assert.True (shown ("slider2"));
		run ("frames 13");
		Assert.False (shown ("slider2"));
		Assert.Equal (1, player.score);
	}

	[Fact]
	public void score_rewards_come_at_their_points () {
		run ("load 1");
		BGLooper_sky sky = BGLooper_sky.ins;
		// The sky colour is taken before any points so the change after 10 points can be checked
		// against it.
		Color first = get<SpriteRenderer> ("main_sky").material.GetColor ("_Color");
		score_to (1);
		Assert.True (shown ("popup_hg_text"));
		// 181 frames let the first popup hide before the next reward; at 7 it must be gone and the
		// teacher unlock shown.
		run ("frames 181");
		score_to (7);
		Assert.False (shown ("popup_hg_text"));
		Assert.True (shown ("baba_unlock_text"));
		Assert.True (PlayerPrefsX.GetBool ("baba_chekp1"));
		Assert.Single (sky.baba_list);
		score_to (10);
		// At 10 points diff becomes 0.1 and the obstacle, help and elephant pools grow to 4, 4 and
		// 2.
		Assert.Equal (0.1f, player.diff, 3);
		Assert.True (shown ("curr_text"));
		Assert.Equal ("bg_change_sound", last_sound);
		Assert.True (sky.obstacle_list.Count == 4 && sky.help_list.Count == 4 && sky.elephant_list.Count == 2);
		run ("frames 130");
		Assert.False (shown ("curr_text"));
		Assert.NotEqual (first, get<SpriteRenderer> ("main_sky").material.GetColor ("_Color"));
		score_to (15);
		Assert.True (get<Animator> ("down_cloud").enabled);
		run ("frames 181");
		Assert.False (shown ("down_cloud"));
		score_to (19);
		// The heart fills match the points since the last key out of 20: 19 / 20 = 0.95, and after
		// the key at 20, 7 / 20 = 0.35.
		Assert.Equal (0.95f, get<Image> ("red_load_heart").fillAmount, 3);
		score_to (20);
		Assert.Equal (1, player.heart_key);
		Assert.Equal ("1", text ("heart_key_text"));
		Assert.True (shown ("heart_effect"));
		// score_to leaves a pause at its target open, so it is closed here before the 25 frames in
		// which the fill resets and the effect hides.
		run ("call player unlockClose", "frames 25");
		Assert.Equal (0f, get<Image> ("red_load_heart").fillAmount);
		Assert.False (shown ("heart_effect") || shown ("popup_hg_text"));
		score_to (25);
		Assert.Contains (find ("short_plat1"), sky.platform_list);
		score_to (27);
		Assert.Equal (0.35f, get<Image> ("red_load_heart").fillAmount, 3);
	}

	[Fact]
	public void teacher_text_shows_once_across_runs_but_the_teacher_joins_each_run () {
		run ("load 1");
		score_to (7);
		// A second load keeps PlayerPrefs, so the saved teacher flag hides the unlock text, while
		// the new run still adds the teacher to its list once.
		run ("load 1");
		score_to (7);
		Assert.False (shown ("baba_unlock_text"));
		Assert.Single (BGLooper_sky.ins.baba_list);
	}

	[Fact]
	public void unlock_pause_stops_play_until_the_panel_closes () {
		run ("load 1");
		score_to (2);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (shown ("i_"));
		Assert.True (get<Animator> ("unlock_panel").enabled && get<Animator> ("temple_container").enabled);
		Assert.Equal ("slide_down", get<Animator> ("unlock_panel").runtimeAnimatorController.name);
		Assert.Equal ("temple_runtim0", get<Animator> ("temple_container").runtimeAnimatorController.name);
		Assert.False (get<Button> ("pause_bt").interactable);
		Assert.Equal (2, PlayerPrefs.GetInt ("highscore"));
		Assert.Equal ("GURUKUL", text ("temple_name_text"));
		// Thirty frames change nothing; only unlockClose ends the pause and restores timeScale 1.
		run ("frames 30");
		Assert.Equal (0f, Time.timeScale);
		run ("call player unlockClose");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("slide_up", get<Animator> ("unlock_panel").runtimeAnimatorController.name);
		Assert.True (!shown ("i_") && get<Button> ("pause_bt").interactable);
		// Jumping straight to 199 makes the next point the one at 200, which shows a different
		// place with its slider hidden.
		player.score = 199;
		score_to (200);
		Assert.Equal (0f, Time.timeScale);
		Assert.False (shown ("temple_slider"));
		Assert.Equal ("GANGA KUTIR", text ("temple_name_text"));
		run ("call first_scene_sc panelFun");
		Assert.True (get<Button> ("temple_bt4").interactable);
	}

	[Fact]
	public void full_timers_give_fly_and_bubble_until_they_end () {
		// The power timers are not full after 5900 frames but are after 6100, so both buttons turn
		// on between the two.
		run ("load 1", "frames 5900");
		Assert.False (get<Button> ("fly_button").interactable);
		run ("frames 200");
		Assert.True (get<Button> ("fly_button").interactable && get<Button> ("bubble_button").interactable);
		run ("click fly_button");
		Assert.True (player.fly_bool_on && shown ("rays") && anim.GetBool ("flying") && get<Rigidbody2D> ("player").isKinematic);
		Assert.False (get<Button> ("fly_button").interactable);
		float y = find ("player").transform.position.y;
		run ("frames 30");
		Assert.True (find ("player").transform.position.y > y);
		// With flying ended the body is no longer kinematic, yet the height holds because the stub
		// Rigidbody2D never moves by itself.
		run ("touch stopAll player");
		y = find ("player").transform.position.y;
		run ("frames 30");
		Assert.Equal (y, find ("player").transform.position.y);
		Assert.False (player.fly_bool_on || shown ("rays") || anim.GetBool ("flying") || get<Rigidbody2D> ("player").isKinematic);
		run ("click bubble_button");
		Assert.True (player.bubble_bool_on && anim.GetBool ("bubble"));
		// Landing on a platform ends the bubble, and later the elephant ride, clearing their
		// animator flags.
		run ("land playerStay player");
		Assert.False (player.bubble_bool_on || anim.GetBool ("bubble"));
		run ("touch player elephant elep");
		Assert.True (player.ele_on && anim.GetBool ("ele"));
		run ("land playerStay player");
		Assert.False (player.ele_on || anim.GetBool ("ele"));
	}

	[Fact]
	public void death_revives_with_a_key_and_ends_the_run_without () {
		// One stored key lets the first death offer a revive; the high score is saved at once and
		// the camera holds still while the revive bar counts down.
		PlayerPrefs.SetInt ("keys", 1);
		run ("load 1");
		player.score = 5;
		run ("touch player_die player");
		Assert.Equal (5, PlayerPrefs.GetInt ("highscore"));
		Assert.True (shown ("shiv") && shown ("black_img") && shown ("shiv_light"));
		float camera = find ("mainCamera").transform.position.x;
		run ("frames 10", "call shiv_regen shivStill", "frames 10");
		Assert.Equal (camera, find ("mainCamera").transform.position.x);
		Assert.True (shown ("regenerate_button") && !shown ("shiv_light"));
		Assert.True (get<Image> ("regenerate_disable").fillAmount < 1f);
		// Reviving spends the key and puts the player at (-2.2, 5.2); the second death, with no
		// key left, pauses the game, shows the final panel and stores 0 keys.
		run ("call player_die player_regenerate");
		Assert.Equal (0, player.heart_key);
		Assert.Equal ("0", text ("heart_key_text"));
		Assert.Equal (new Vector3 (-2.2f, 5.2f), find ("player").transform.position);
		Assert.True (shown ("regenerate_base") && !shown ("shiv"));
		run ("frames 181");
		Assert.False (shown ("regenerate_base"));
		run ("touch player_die player");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (shown ("panel") && shown ("knw_text"));
		Assert.Equal ("score : 5", text ("current_score"));
		Assert.Equal (" high score : 5", text ("Last_high_score"));
		Assert.True (PlayerPrefs.HasKey ("keys"));
		Assert.Equal (0, PlayerPrefs.GetInt ("keys"));
		run ("click bt");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (shown ("panel"));
	}

	[Fact]
	public void revive_bar_empties_to_the_final_panel () {
		PlayerPrefs.SetInt ("keys", 2);
		// Keys are not spent when the revive bar runs out: it empties between 999 and 1003 frames
		// after shivStill, then the final panel shows and keys stay at 2.
		run ("load 1", "touch player_die player", "call shiv_regen shivStill", "frames 998");
		Assert.False (shown ("panel"));
		run ("frames 5");
		Assert.Equal (0f, get<Image> ("regenerate_disable").fillAmount);
		Assert.True (shown ("panel") && !shown ("regenerate_button"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (2, PlayerPrefs.GetInt ("keys"));
	}

	[Fact]
	public void high_score_is_kept_only_when_beaten () {
		PlayerPrefs.SetInt ("highscore", 10);
		run ("load 1");
		// Equalling the stored score is not a new high and shows no badge; 11 replaces it, and the
		// text then starts with two spaces instead of one.
		player_die.die_ins.StoreHighscore (10);
		Assert.Equal (" high score : 10", text ("Last_high_score"));
		Assert.False (shown ("newS"));
		player_die.die_ins.StoreHighscore (11);
		Assert.Equal (11, PlayerPrefs.GetInt ("highscore"));
		Assert.Equal ("  high score : 11", text ("Last_high_score"));
		Assert.True (shown ("newS") && get<Animator> ("newS").enabled);
	}

	[Fact]
	public void pause_stops_and_continue_resumes () {
		// Pause stops time and shows its panels; continue undoes both.
		run ("load 1", "click pause_bt");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (shown ("black_img") && shown ("pause_panel"));
		run ("click continue_bt");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (shown ("black_img") || shown ("pause_panel"));
	}

	[Fact]
	public void share_links_carry_the_score () {
		run ("load 1");
		player.score = 7;
		run ("call player_die facebookScore", "call player_die twitterScore");
		// Substring (8) drops the "OpenURL " prefix, which is eight characters.
		string share = printed.Find (line => line.StartsWith ("OpenURL https://www.facebook.com/sharer/sharer.php?s=100&p[url]=")).Substring (8);
		// Every quote has spaces and ends in newlines; escaped twice, it arrives whole inside p[url].
		Assert.False (share.Contains (" ") || share.Contains ("\n") || share.Split ('&').Length != 2);
		// The query is decoded twice from datastr on, and the text must start with the score 7 and
		// a colon.
		string data = System.Uri.UnescapeDataString (System.Uri.UnescapeDataString (share.Substring (share.IndexOf ("datastr"))));
		Assert.True (data.StartsWith ("datastr=7:") && data.EndsWith (" \n\n- Sri Sri"));
		// The second share address must carry the score, with its spaces escaped as %20.
		Assert.Contains (printed, line => line.StartsWith ("OpenURL https://twitter.com/share?text=Scored%207%20points"));
	}

	[Fact]
	public void in_game_panels_show_unlocked_places_and_teachers () {
		// A high score of 20 unlocks the first place only, so its button works and the second's
		// does not.
		PlayerPrefs.SetInt ("highscore", 20);
		run ("load 1", "call first_scene_sc panelFun");
		Assert.True (shown ("panel_im") && get<Button> ("temple_bt1").interactable && !get<Button> ("temple_bt2").interactable);
		// Asking for the locked place shows no popup; the unlocked one shows its name.
		run ("call first_scene_sc DisplayText 2");
		Assert.False (shown ("temple_txt_popup"));
		run ("call first_scene_sc DisplayText 1");
		Assert.Equal ("Vishalakshi Mantap", text ("temple_name_text2"));
		Assert.True (shown ("temple_tx"));
		run ("call first_scene_sc StopDispText", "call first_scene_sc mainBack");
		Assert.False (shown ("panel_im") || shown ("temple_tx"));
		// The teacher panel works the same way: the locked entry shows no description, while the
		// unlocked one shows name, description and spotlight.
		run ("call first_scene_sc babaPanel2Start", "call first_scene_sc BabaDisplayText2 2");
		Assert.True (shown ("baba_panel_2") && !shown ("baba_decr2"));
		run ("call first_scene_sc BabaDisplayText2 1");
		Assert.Equal ("Acharya Vedant", text ("baba_name_text"));
		Assert.True (shown ("baba_decr2") && shown ("spot_light21") && !shown ("unlockText1"));
		run ("call first_scene_sc closeButton2", "call first_scene_sc babaPanel2Stop");
		Assert.False (shown ("baba_panel_2") || shown ("baba_decr2"));
	}
}
