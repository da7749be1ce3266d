/*
 * Exercises the main menu scene through the host's text commands: loading scenes, calling methods
 * on named objects, stepping frames and touching objects, then reading saved values, active
 * objects, button states and texts back. Several tests seed PlayerPrefs before loading scene 0,
 * because the menu reads them when it starts. Scene 0 is registered as main_screen and scene 2
 * ends up as tutorial. The unlock tests tie each place and teacher button to a highscore
 * threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class menu : play {

	[Fact]
	public void start_shows_play_alone_until_the_tutorial_was_seen () {
		// With nothing saved, the tutorial button stays hidden, the play button sits at x 300, BG
		// is written as 1, and every place and teacher button is locked.
		run ("load 0");
		Assert.False (shown ("tuto_button"));
		Assert.Equal (300f, get<RectTransform> ("play_button").anchoredPosition.x);
		Assert.Equal (1, PlayerPrefs.GetInt ("BG"));
		for (int i = 0; i < 5; i++)
			Assert.False (get<Button> ("temple_bt" + i).interactable);
		for (int i = 0; i < 4; i++)
			Assert.True (!get<Button> ("baba_button" + i).interactable && shown ("unlockText" + i));
		PlayerPrefsX.SetBool ("play_tuto", true);
		// Leaves the menu and loads it again, so its start reads the flag just saved and moves the
		// play button to x 170 beside the tutorial button.
		run ("load 1", "load 0");
		Assert.True (shown ("tuto_button"));
		Assert.Equal (170f, get<RectTransform> ("play_button").anchoredPosition.x);
	}

	[Fact]
	public void sound_toggle_saves_and_mutes_every_scene () {
		// Turning the toggle off writes BG as 0. Every scene loaded later must come up muted from
		// that saved value, not only the menu.
		run ("load 0", "toggle sound_toggle off");
		Assert.Equal (0, PlayerPrefs.GetInt ("BG"));
		Assert.True (get<AudioSource> ("start_source").mute && get<AudioSource> ("button_source").mute);
		run ("load 1");
		Assert.True (get<AudioSource> ("bg_source").mute && get<AudioSource> ("player").mute);
		run ("load 2");
		Assert.True (get<AudioSource> ("bg_source_tuto").mute && get<AudioSource> ("player").mute && get<AudioSource> ("button_source").mute);
		run ("load 0", "toggle sound_toggle on");
		Assert.False (get<AudioSource> ("start_source").mute || get<AudioSource> ("button_source").mute);
	}

	[Fact]
	public void play_loads_the_tutorial_first_then_the_game () {
		// After 119 frames the tutorial loading screen is up and the menu music has stopped.
		run ("load 0", "call main_screen_sc firstTime", "frames 119");
		Assert.True (shown ("loading_tutorial"));
		Assert.False (get<AudioSource> ("start_source").isPlaying);
		Slider slider = get<Slider> ("slider_tutorial");
		bool followed = false;
		// Steps one frame at a time until the scene changes. followed becomes true if the slider
		// is ever seen strictly between 0 and 1, so a bar that jumps straight from empty to full
		// fails the test.
		while (host.scene_name == "main_screen") {
			run ("frames 1");
			followed |= slider.value > 0f && slider.value < 1f;
		}
		Assert.True (followed);
		Assert.Equal ("tutorial", host.scene_name);
		// A death leaves timeScale at 0 on the way back to the menu.
		run ("load 1", "touch player_die player", "load 0", "call main_screen_sc firstTime", "frames 170");
		Assert.True (shown ("LoadingScreen"));
		run ("frames 20");
		Assert.Equal ("first_scene", host.scene_name);
	}

	[Fact]
	public void story_pages_flip_and_lead_to_the_game () {
		// btnClicked saves play_tuto as true and opens the story on page 1 with the skip button
		// hidden.
		run ("load 0", "call main_screen_sc btnClicked");
		Assert.True (PlayerPrefsX.GetBool ("play_tuto"));
		Assert.False (shown ("skipButton"));
		Assert.True (shown ("story_page1"));
		run ("call main_screen_sc storyPage2Active");
		Assert.True (shown ("story_page2") && !shown ("story_page1"));
		run ("call main_screen_sc storyPage1Active", "call main_screen_sc loadLevel");
		Assert.False (shown ("story_page1") || shown ("story_page2"));
		run ("frames 200");
		Assert.Equal ("first_scene", host.scene_name);
		// Runs the same path again after a death in the playing scene; loadLevel must still reach
		// first_scene within 200 frames.
		run ("touch player_die player", "load 0", "call main_screen_sc btnClicked", "call main_screen_sc loadLevel", "frames 200");
		Assert.Equal ("first_scene", host.scene_name);
	}

	[Fact]
	public void places_panel_shows_unlocked_places_only () {
		// A highscore of 20 meets place 1's threshold of 20 but not place 2's threshold of 50.
		PlayerPrefs.SetInt ("highscore", 20);
		run ("load 0", "call main_screen_sc panelFun");
		Assert.True (shown ("panel_im"));
		Assert.True (get<Button> ("temple_bt1").interactable && !shown ("lock_img1") && shown ("i_image1") && shown ("grey_image_bg1"));
		Assert.False (get<Button> ("temple_bt2").interactable);
		// Asking for a locked place shows no popup.
		run ("call main_screen_sc DisplayText 2");
		Assert.False (shown ("temple_txt_popup"));
		run ("call main_screen_sc DisplayText 1");
		Assert.Equal ("Vishalakshi Mantap", text ("temple_name_text"));
		Assert.StartsWith ("This is where all the spiritual", text ("temple_tx"));
		Assert.True (shown ("temple_txt_popup") && shown ("temple_tx"));
		run ("call main_screen_sc StopDispText");
		Assert.False (shown ("temple_txt_popup") || shown ("temple_tx"));
		// mainBack closes the panel and any popup still open with it.
		run ("call main_screen_sc DisplayText 0", "call main_screen_sc mainBack");
		Assert.False (shown ("panel_im") || shown ("temple_txt_popup"));
	}

	[Fact]
	public void places_and_teachers_unlock_at_their_thresholds () {
		// Each score sits on or just beside a threshold. For example, 14 unlocks place 0 (2) and
		// teachers 0 and 1 (7, 14), but not place 1 (20).
		int[] places = { 2, 20, 50, 125, 200 }, teachers = { 7, 14, 32, 45 };
		foreach (int score in new int[] { 1, 2, 7, 13, 14, 49, 50, 124, 125, 199, 200 }) {
			PlayerPrefs.SetInt ("highscore", score);
			// The menu is reloaded on every pass so that it reads the newly saved highscore.
			run ("load 0", "call main_screen_sc panelFun", "call main_screen_sc babaPanel");
			for (int i = 0; i < 5; i++)
				Assert.Equal (score >= places [i], get<Button> ("temple_bt" + i).interactable);
			for (int i = 0; i < 4; i++)
				Assert.Equal (score >= teachers [i], get<Button> ("baba_button" + i).interactable);
		}
	}

	[Fact]
	public void teachers_panel_shows_unlocked_teachers_only () {
		// A highscore of 14 unlocks teachers 0 and 1 (7 and 14), but not teacher 2 (32).
		PlayerPrefs.SetInt ("highscore", 14);
		run ("load 0", "call main_screen_sc babaPopUpFun");
		Assert.True (shown ("baba_popup"));
		Assert.True (get<Animator> ("baba_button1").enabled && shown ("spot_light1") && get<Animator> ("spot_light1").enabled && !shown ("unlockText1"));
		Assert.True (shown ("unlockText2") && !shown ("spot_light2"));
		run ("call main_screen_sc BabaDisplayText 2");
		Assert.False (shown ("descr_img"));
		run ("call main_screen_sc BabaDisplayText 1");
		Assert.Equal ("Rishi Vidyadhar", text ("baba_name_text"));
		Assert.StartsWith ("The ever smiling", text ("baba_decr_text"));
		run ("call main_screen_sc DescrImgCloseButton");
		Assert.False (shown ("descr_img"));
		run ("call main_screen_sc BabaDisplayText 0", "call main_screen_sc babaPopUpCloseFun");
		Assert.False (shown ("baba_popup") || shown ("descr_img"));
	}

	[Fact]
	public void back_key_quits_and_main_back_reloads_the_menu () {
		run ("load 0");
		// Unity's overloaded == makes a destroyed object equal null, so old == null proves that
		// callMainBack rebuilt the menu rather than keeping it.
		GameObject old = find ("main_screen_sc");
		run ("call main_screen_sc callMainBack");
		Assert.True (old == null && find ("main_screen_sc") != null);
		// The back key must both set the host's quit flag and print Quit.
		run ("back");
		Assert.True (host.quit);
		Assert.Contains ("Quit", printed);
	}

	[Fact]
	public void wipe_deletes_saved_values_after_the_tutorial_flag_was_read () {
		PlayerPrefsX.SetBool ("play_tuto", true);
		PlayerPrefs.SetInt ("highscore", 200);
		PlayerPrefsX.SetBool ("BG", false);
		// Replaces the scene 0 builder so clear_al is already set when the menu starts, and the
		// wipe runs during that load.
		host.register (0, "main_screen", () => {
			scenes.main_screen ();
			find ("main_screen_sc").GetComponent<main_screen_sc> ().clear_al = true;
		});
		run ("load 0", "call main_screen_sc panelFun");
		// The tutorial button still shows, because play_tuto was read before the saved values were
		// deleted.
		Assert.True (shown ("tuto_button"));
		Assert.False (PlayerPrefs.HasKey ("play_tuto") || PlayerPrefs.HasKey ("highscore"));
		// BG was saved as false yet reads 1 after the wipe, the same value a fresh start writes.
		Assert.Equal (1, PlayerPrefs.GetInt ("BG"));
		// The wiped highscore leaves even place 0, with threshold 2, locked.
		Assert.False (get<Button> ("temple_bt0").interactable);
	}

	[Fact]
	public void credits_panel_comes_down_laid_out_and_goes_up () {
		run ("load 0", "call credits_popup CreditButton");
		Animator panel = get<Animator> ("credits_panel");
		Assert.True (panel.enabled);
		Assert.Equal ("down", panel.runtimeAnimatorController.name);
		Assert.Contains ("<b>Music and Sound:</b>", text ("names"));
		// The credits text block is expected to be sized to a height of 1360.
		Assert.Equal (1360f, get<RectTransform> ("names").sizeDelta.y);
		run ("call credits_popup panel_up");
		Assert.Equal ("up", panel.runtimeAnimatorController.name);
	}

	[Fact]
	public void festival_entries_show_when_interactable_and_share_links_open () {
		run ("load 0", "call wcf_script wcfDisplayText 3");
		Assert.StartsWith ("\nThe World Culture Festival will be a 3-day event", text ("data"));
		// The entry sets both the size and the position of the data block, not only its text.
		Assert.Equal (new Vector2 (700f, 3066f), get<RectTransform> ("data").sizeDelta);
		Assert.Equal (-1358f, find ("data").transform.position.y);
		Assert.True (get<Animator> ("popUp_panel").enabled);
		Assert.Equal ("down", get<Animator> ("popUp_panel").runtimeAnimatorController.name);
		run ("call wcf_script panel_up");
		// Turns entry 1's button off before asking for that entry. The asserts that follow expect
		// the festival text again and the panel lowered after panel_up raised it.
		get<Button> ("wcf_b1").interactable = false;
		run ("call wcf_script wcfDisplayText 1");
		Assert.StartsWith ("\nThe World Culture Festival will be a 3-day event", text ("data"));
		Assert.Equal ("down", get<Animator> ("popUp_panel").runtimeAnimatorController.name);
		// The share methods are checked through the OpenURL lines the host prints, so no browser
		// is involved.
		run ("call wcf_script faceBook", "call wcf_script twitter");
		Assert.Contains (printed, line => line.StartsWith ("OpenURL http://www.facebook.com/sharer"));
		Assert.Contains (printed, line => line.StartsWith ("OpenURL https://twitter.com/share?text=Come"));
	}
}
