using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: it does the Unity player's part for this game. It keeps the saved values in a file
/// (the first argument, or prefs.txt), registers the scenes, loads scene 0 and then runs what is
/// typed, one command a line, printing what changed:
/// load N|NAME, frames N, tap, back, click OBJECT, call OBJECT METHOD [INT], toggle OBJECT on|off,
/// touch OBJECT OTHER [TAG], leave OBJECT OTHER, land OBJECT OTHER [TAG], show [OBJECT].
/// </summary>
public static class program {

	public static void Main (string[] args) {
		host.prefs (args.Length > 0 ? args [0] : "prefs.txt");
		scenes.register ();
		run ("load 0");
		string line;
		while (!host.quit && (line = Console.ReadLine ()) != null)
			run (line);
	}

	public static void run (string line) {
		string[] words = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		Dictionary<string, string> before = state ();
		GameObject first = host.objects.Count > 0 ? host.objects [0] : null;
		host.guard (() => command (words));
		host.settle ();
		// A scene that was loaded shows itself after its first frame.
		if (first == null) {
			host.frame ();
			show (null);
			return;
		}
		Dictionary<string, string> after = state ();
		foreach (KeyValuePair<string, string> pair in after) {
			string old;
			if (!before.TryGetValue (pair.Key, out old) || old != pair.Value)
				host.print (pair.Key + ": " + pair.Value);
		}
	}

	static void command (string[] words) {
		int n;
		switch (words [0]) {
		case "load":
			host.load (int.TryParse (words [1], out n) ? n : host.index (words [1]));
			break;
		case "frames":
			for (n = int.Parse (words [1]); n > 0 && !host.quit; n--)
				host.frame ();
			break;
		case "tap":
			host.tap ();
			host.frame ();
			break;
		case "back":
			host.back ();
			host.frame ();
			break;
		case "click":
			Button button = find (words [1]).GetComponent<Button> ();
			if (button.interactable && button.gameObject.activeInHierarchy)
				button.onClick.Invoke ();
			else
				host.print (words [1] + " can't be pressed");
			break;
		case "call":
			find (words [1]).SendMessage (words [2], words.Length > 3 ? (object)int.Parse (words [3]) : null);
			break;
		case "toggle":
			find (words [1]).GetComponent<Toggle> ().isOn = words [2] == "on";
			break;
		case "touch":
			host.touch (find (words [1]), other (words));
			break;
		case "leave":
			host.leave (find (words [1]), find (words [2]));
			break;
		case "land":
			host.land (find (words [1]), other (words));
			break;
		case "show":
			show (words.Length > 1 ? words [1] : null);
			break;
		default:
			host.print ("unknown command " + words [0]);
			break;
		}
	}

	// The scene's object of that name, an active one first; null when there is none.
	public static GameObject find (string name) {
		GameObject found = null;
		foreach (GameObject g in host.objects)
			if (g.name == name) {
				if (g.activeInHierarchy)
					return g;
				found = found ?? g;
			}
		return found;
	}

	// The other side of a contact; what the scene lacks is made as a plain collider of that name
	// and tag.
	static GameObject other (string[] words) {
		GameObject g = find (words [2]);
		if (g != null)
			return g;
		g = new GameObject (words [2]);
		g.tag = words.Length > 3 ? words [3] : "Untagged";
		g.AddComponent<BoxCollider2D> ();
		g.AddComponent<Animator> ();
		return g;
	}

	// What the screen shows: the scene, timeScale, and the active texts, slider values, fills and
	// buttons; or all of one object's state.
	static void show (string name) {
		Dictionary<string, string> seen = new Dictionary<string, string> ();
		if (name != null)
			describe (find (name), seen);
		else {
			host.print ("scene: " + host.scene_name);
			host.print ("timeScale: " + number (Time.timeScale));
			foreach (GameObject g in host.objects)
				if (g.activeInHierarchy)
					describe (g, seen);
		}
		foreach (KeyValuePair<string, string> pair in seen)
			if (name != null || pair.Key.EndsWith (".value") || pair.Key.EndsWith (".fill") && pair.Value != "1" || pair.Key.EndsWith (".interactable") || pair.Key.EndsWith (".text") && pair.Value != "")
				host.print (pair.Key + ": " + pair.Value);
	}

	static Dictionary<string, string> state () {
		Dictionary<string, string> all = new Dictionary<string, string> ();
		all ["scene"] = host.scene_name;
		all ["timeScale"] = number (Time.timeScale);
		foreach (KeyValuePair<string, int> pair in host.saved)
			all ["saved." + pair.Key] = "" + pair.Value;
		foreach (GameObject g in host.objects)
			describe (g, all);
		return all;
	}

	static void describe (GameObject g, Dictionary<string, string> into) {
		string at = g.name + ".";
		into [at + "active"] = "" + g.activeInHierarchy;
		into [at + "position"] = "" + g.transform.position;
		foreach (Component c in g.GetComponents<Component> ()) {
			if (c is Text)
				into [at + "text"] = ((Text)c).text.Replace ("\n", " / ");
			if (c is Image) {
				into [at + "fill"] = number (((Image)c).fillAmount);
				into [at + "color"] = "" + ((Image)c).color;
			}
			if (c is Slider)
				into [at + "value"] = number (((Slider)c).value);
			if (c is Button)
				into [at + "interactable"] = "" + ((Button)c).interactable;
			if (c is Toggle)
				into [at + "isOn"] = "" + ((Toggle)c).isOn;
			if (c is Collider2D)
				into [at + "collider"] = "" + ((Collider2D)c).enabled;
			if (c is SpriteRenderer)
				into [at + "color"] = "" + ((SpriteRenderer)c).material.GetColor ("_Color");
			if (c is RectTransform) {
				RectTransform rect = (RectTransform)c;
				into [at + "anchored"] = rect.anchoredPosition + " size " + rect.sizeDelta + " scale " + rect.localScale + " turn " + rect.localEulerAngles;
			}
			if (c is Rigidbody2D) {
				Rigidbody2D body = (Rigidbody2D)c;
				into [at + "body"] = "velocity " + body.velocity + " force " + body.force + (body.isKinematic ? " kinematic" : "");
			}
			if (c is AudioSource) {
				AudioSource source = (AudioSource)c;
				into [at + "sound"] = (source.isPlaying ? "playing " : "stopped ") + source.clip + (source.mute ? " muted" : "") + (source.loop ? " loop" : "");
				into [at + "played"] = string.Join (" ", source.one_shots);
			}
			if (c is Animator) {
				Animator animator = (Animator)c;
				into [at + "animator"] = (animator.enabled ? "on " : "off ") + animator.runtimeAnimatorController;
				foreach (KeyValuePair<string, bool> p in animator.bools)
					into [at + p.Key] = "" + p.Value;
			}
		}
	}

	static string number (float value) {
		return value.ToString ("0.###", CultureInfo.InvariantCulture);
	}
}
