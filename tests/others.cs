/*
 * Covers the tween demo scene and the PlayerPrefsX bool helpers. Frame counts step the demo
 * through its move, colour, rotation and scale phases.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class others : play {

	[Fact]
	public void tween_demo_moves_colours_scales_and_turns_the_button () {
		// After 150 frames the move and colour tweens have finished and the volume value 0.5 has
		// been printed.
		run ("load 3", "frames 150");
		RectTransform button = get<RectTransform> ("button");
		Assert.Equal (new Vector2 (200f, -100f), button.anchoredPosition);
		Assert.Equal (Color.green, get<Image> ("button").color);
		Assert.Contains ("volume:0.5", printed);
		run ("frames 45");
		// The last argument is a precision in decimal places, so rotations and scales are compared
		// to three decimals.
		Assert.Equal (90f, button.localEulerAngles.z, 3);
		run ("frames 150");
		Assert.Equal (2f, button.localScale.x, 3);
		Assert.Equal (0f, button.localEulerAngles.z, 3);
	}

	[Fact]
	public void tween_demo_without_a_button_logs_and_stops () {
		// Builds scene 3 with its button removed. The script must log an error and never reach the
		// volume tween.
		host.register (3, "ui_example", () => {
			scenes.ui_example ();
			find ("UIExampleCS").GetComponent<UIExampleCS> ().button = null;
		});
		run ("load 3", "frames 60");
		Assert.Contains (printed, line => line.StartsWith ("error: Button not assigned!"));
		Assert.DoesNotContain (printed, line => line.StartsWith ("volume:"));
	}

	/// <summary>
	/// Bools are stored as 1 and 0. The default is used only for a missing key, and any other
	/// stored int, such as 2, reads false.
	/// </summary>
	[Fact]
	public void saved_flags_keep_bools_as_one_and_zero () {
		PlayerPrefsX.SetBool ("flag", true);
		Assert.Equal (1, PlayerPrefs.GetInt ("flag"));
		PlayerPrefsX.SetBool ("flag", false);
		Assert.Equal (0, PlayerPrefs.GetInt ("flag"));
		Assert.False (PlayerPrefsX.GetBool ("flag", true));
		Assert.True (PlayerPrefsX.GetBool ("never", true));
		PlayerPrefs.SetInt ("two", 2);
		Assert.False (PlayerPrefsX.GetBool ("two"));
	}
}
