using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes that the Unity editor holds for this game, built from plain objects: one object per
/// script, and for each field that the scripts use a plain object named after the field, with the
/// parts that the scripts ask of it. Where a field or a Find names another script's object (player,
/// mainCamera, hadoken, main_sky), that object takes the name. Only the values that the scripts rely on are
/// set; there is no art and no level layout.
/// </summary>
public static class scenes {
	static Dictionary<string, UnityEngine.Object> made;

	// Arrays are as long as the scripts index them; the others hold the five places.
	static Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "baba_button", 4 }, { "spot_light", 4 }, { "i_img_baba", 4 }, { "unlockText", 4 },
		{ "baba_buttons", 4 }, { "spot_light2", 4 }, { "i_img2", 4 }, { "baba_array", 4 },
		{ "bg_songs", 3 }, { "bgcolor_bottom", 10 }, { "short_plat", 2 }, { "help_array", 6 }, { "obstacle_array", 6 }
	};

	public static void register () {
		host.register (0, "main_screen", main_screen);
		host.register (1, "first_scene", first_scene);
		host.register (2, "tutorial", tutorial);
		host.register (3, "ui_example", ui_example);
	}

	public static void main_screen () {
		made = new Dictionary<string, UnityEngine.Object> ();
		main_screen_sc menu = script<main_screen_sc> ();
		fill (menu, script<credits_popup> (), script<wcf_script> ());
		menu.sound_toggle.onValueChanged.AddListener (on => menu.soundToggle ());
		menu.start_source.Play ();
		animate (false, "baba_button", "spot_light");
		animate (true, "credits_panel", "popUp_panel");
		hide ("story_page1", "story_page2", "loading_tutorial", "LoadingScreen", "baba_popup", "panel_im");
	}

	public static void first_scene () {
		made = new Dictionary<string, UnityEngine.Object> ();
		jump_script player = script<jump_script> ("player");
		body (player.gameObject);
		made ["player_go"] = player.gameObject;
		cameraMove view = script<cameraMove> ("mainCamera");
		view.gameObject.AddComponent<Camera> ();
		view.speed = 3f;
		color_change colors = script<color_change> ("main_sky");
		colors.gameObject.AddComponent<SpriteRenderer> ();
		player_die die = script<player_die> ();
		BGLooper_sky sky = script<BGLooper_sky> ();
		MoveObject ground = script<MoveObject> ();
		ground.speed = 3f;
		fill (player, view, die, sky, ground, script<hadoken_help> (), script<setactivefalse> (), script<first_scene_sc> (), script<setObjects> (), script<destroy> (),
			script<hadoken_touch> (), script<stopAll> (), script<playerStay> (), script<active_player_up> (), script<shiv_regen> (), colors);
		player.health.value = 1f;
		player.temple_slider.maxValue = 200f;
		player.fly_timer.fillAmount = player.bubble_timer.fillAmount = die.red_load_heart.fillAmount = 0f;
		player.fly_button.interactable = player.bubble_button.interactable = false;
		child (die.shiv.gameObject, "shiv_hand");
		child (die.shiv.gameObject, "shiv_light");
		die.knw_text.transform.SetParent (new GameObject ("quote_panel").transform);
		die.continue_bt.transform.SetParent (die.pause_panel.transform);
		die.regenerate_base.transform.position = new Vector2 (-5.8f, 4.2f);

		// The pools: what setObjects places and destroy takes back, parked inactive at x 15.
		foreach (GameObject g in sky.help_array)
			child (pooled (g, "object", sky.help_gm_parent), g.name + "_face");
		foreach (GameObject g in sky.obstacle_array)
			pooled (g, "obs", sky.obstacle_parent).AddComponent<Animator> ();
		foreach (GameObject g in sky.baba_array)
			child (pooled (g, "object_baba", sky.baba_parent), g.name + "_face").AddComponent<Animator> ();
		for (int i = 0; i < 3; i++) {
			sky.help_list.Add (sky.help_array [i]);
			sky.obstacle_list.Add (sky.obstacle_array [i]);
			sky.collectable_list.Add (pooled (new GameObject ("colll" + i), "energy", sky.collectable_parent));
			sky.collectable_list [i].AddComponent<Animator> ();
			platform (new GameObject ("platform" + i), sky.platform_parent, i);
			if (i > 0)
				sky.platform_list.Add ((GameObject)made ["platform" + i]);
		}
		for (int i = 0; i < 2; i++) {
			sky.wcf_list.Add (pooled (new GameObject ("wcf" + i), "wcf", sky.wcf_char_parent));
			sky.mountain.Add (pooled (new GameObject ("mountain" + i), "mountain", null));
			platform (sky.short_plat [i], sky.platform_parent, 3 + i);
		}
		sky.elephant_list.Add (pooled (sky.elephant_gm, "elep", sky.elephant_parent));
		GameObject first = (GameObject)made ["platform0"];
		first.SetActive (true);
		first.transform.position = new Vector2 (0f, -1f);
		animate (false, "shiv", "newS", "curr_text", "down_cloud", "i_", "baba_buttons", "spot_light2");
		animate (true, "unlock_panel", "temple_container");
		hide ("panel", "shiv", "shiv_light", "black_img", "regenerate_button", "regenerate_base", "newS", "heart_effect", "pause_panel", "quote_panel", "curr_text",
			"i_", "popup_hg_text", "baba_unlock_text", "rays", "plus_1", "slider2", "hadoken_gm", "baba_panel_2", "panel_im");
	}

	public static void tutorial () {
		made = new Dictionary<string, UnityEngine.Object> ();
		jump_t player = script<jump_t> ("player");
		body (player.gameObject);
		move_tuto view = script<move_tuto> ();
		view.speed = 2f;
		setActive_tuto helper = script<setActive_tuto> ();
		helper.gameObject.AddComponent<Animator> ();
		fill (player, view, helper, script<hadoken_tuto> ("hadoken"), script<destroy_t> (), script<replay_tuto> ("replay_trigger"), script<BGLooper> ());
		player.health_t.value = 0.5f;
		animate (true, "plus_1");
		hide ("popup_1jump", "im", "pointer", "pointer2", "power_up_hand", "hadoken", "plus_1", "replay_tuto", "play_game", "next_level", "LoadingScreen");
	}

	public static void ui_example () {
		made = new Dictionary<string, UnityEngine.Object> ();
		UIExampleCS demo = script<UIExampleCS> ();
		fill (demo);
		demo.button.gameObject.AddComponent<Image> ();
	}

	// A script's own object, named after the script unless a field names it, with a trigger.
	static T script<T> (string name = null) where T : MonoBehaviour {
		GameObject g = new GameObject (name ?? typeof (T).Name);
		g.AddComponent<BoxCollider2D> ();
		made [g.name] = g;
		return g.AddComponent<T> ();
	}

	static void body (GameObject player) {
		player.tag = "Player";
		player.AddComponent<Animator> ();
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<AudioSource> ();
		made ["source"] = made ["anim"] = player;
	}

	// Every public field that the scene leaves empty gets a plain object named after it.
	static void fill (params UnityEngine.Object[] scripts) {
		foreach (UnityEngine.Object script in scripts)
			foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				if (f.GetValue (script) != null)
					continue;
				if (f.FieldType.IsArray) {
					int n;
					if (!lengths.TryGetValue (f.Name, out n))
						n = 5;
					Array items = Array.CreateInstance (f.FieldType.GetElementType (), n);
					for (int i = 0; i < n; i++)
						items.SetValue (make (f.FieldType.GetElementType (), f.Name + i, i), i);
					f.SetValue (script, items);
				} else if (typeof (UnityEngine.Object).IsAssignableFrom (f.FieldType)) {
					f.SetValue (script, make (f.FieldType, f.Name, 0));
				}
			}
	}

	static object make (Type type, string name, int i) {
		if (type == typeof (Color))
			return new Color (i / 10f, 1f - i / 10f, 0.5f);
		UnityEngine.Object known;
		if (made.TryGetValue (name, out known)) {
			GameObject same = known as GameObject;
			if (ReferenceEquals (same, null) || type == typeof (GameObject))
				return known;
			return same.GetComponent (type) ?? same.AddComponent (type);
		}
		if (type == typeof (GameObject))
			known = new GameObject (name);
		else if (typeof (Component).IsAssignableFrom (type))
			known = new GameObject (name).AddComponent (type).gameObject;
		else
			known = (UnityEngine.Object)Activator.CreateInstance (type);
		known.name = name;
		made [name] = known;
		return make (type, name, i);
	}

	static GameObject child (GameObject parent, string name) {
		GameObject g = new GameObject (name);
		g.AddComponent<BoxCollider2D> ();
		g.transform.SetParent (parent.transform);
		made [name] = g;
		return g;
	}

	static GameObject pooled (GameObject g, string tag, GameObject parent) {
		g.tag = tag;
		g.AddComponent<BoxCollider2D> ();
		g.transform.position = new Vector2 (15f, 0f);
		if (parent)
			g.transform.SetParent (parent.transform);
		g.SetActive (false);
		return g;
	}

	// Child 0 marks where setObjects fills the platform, child 1 where it may put an obstacle.
	static void platform (GameObject g, GameObject parent, int i) {
		made [g.name] = pooled (g, "platform", parent);
		child (g, "s_Other" + i);
		child (g, "setObs" + i);
	}

	static bool named (GameObject g, string name) {
		int index;
		return g.name == name || g.name.StartsWith (name) && int.TryParse (g.name.Substring (name.Length), out index);
	}

	// The scripts switch on the animators that the scene leaves off; the others play as soon as they get a controller.
	static void animate (bool on, params string[] names) {
		foreach (GameObject g in host.objects)
			foreach (string name in names)
				if (named (g, name) && !g.GetComponent<Animator> ())
					g.AddComponent<Animator> ().enabled = on;
	}

	static void hide (params string[] names) {
		foreach (GameObject g in host.objects)
			foreach (string name in names)
				if (named (g, name))
					g.SetActive (false);
	}
}
