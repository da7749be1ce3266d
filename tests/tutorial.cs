/*
 * Walks through the tutorial scene's guided run and its exit buttons, checking time scale, popups,
 * health, score and which scene loads next. Each step relies on the state left by the one before.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class tutorial : play {

	[Fact]
	public void guided_run_teaches_each_step () {
		run ("load 2");
		Assert.Equal ("TUTORIAL", text ("last_text"));
		// The back button is hidden on the first visit and shown when the tutorial is loaded
		// again.
		Assert.False (shown ("back_button"));
		run ("frames 121", "tap");
		Assert.False (shown ("last_text"));
		Rigidbody2D body = get<Rigidbody2D> ("player");
		// No jump force is applied before the jump hint has been reached.
		Assert.Equal (0f, body.force.y);
		run ("touch player hint 1jump");
		// The hint pauses the game by setting timeScale to 0 until afterOneJump sets it back to 1.
		Assert.Equal (0f, Time.timeScale);
		Assert.True (shown ("popup_1jump") && shown ("im"));
		Assert.Equal ("Tap to JUMP", text ("infotxt"));
		run ("tap");
		// Even while paused, the tap applies an upward force of 6000.
		Assert.Equal (6000f, body.force.y);
		run ("call player afterOneJump");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (shown ("popup_1jump") || shown ("im"));
		Slider health = get<Slider> ("health_t");
		run ("touch player obs spike");
		// A spike takes health down to 0.4, and an energy orb raises it back to 0.5 within 60
		// frames.
		Assert.Equal (0.4f, health.value, 3);
		Assert.StartsWith ("...OH HOOO...", text ("infotxt"));
		run ("touch player orb energy", "frames 60");
		Assert.Equal (0.5f, health.value, 3);
		run ("touch player hadoken_shoot", "touch hadoken friend h");
		Assert.True (shown ("plus_1") && get<Animator> ("friend").GetBool ("endStart1"));
		Assert.True (get<Animator> ("plus_1").enabled);
		Assert.Equal ("plus_1_con", get<Animator> ("plus_1").runtimeAnimatorController.name);
		// A shot that is lost costs 0.1 health, and the lost object is destroyed.
		run ("touch hadoken lost object_help");
		Assert.Equal (0.4f, health.value, 3);
		Assert.Null (find ("lost"));
		// Ending the helper animation shows a score of 1 and hides the helper object.
		run ("call setActive_tuto SetAnimatorNull");
		Assert.Equal ("SCORE : 1", text ("sco"));
		Assert.False (shown ("setActive_tuto"));
		run ("touch destroy_t cloud cloud");
		Assert.Null (find ("cloud"));
		run ("touch player end a");
		Assert.True (shown ("replay_tuto") && shown ("next_level") && shown ("play_game"));
		Assert.False (shown ("back_button"));
		run ("load 2");
		Assert.True (shown ("back_button"));
	}

	[Fact]
	public void leaving_goes_to_the_game_the_tutorial_or_the_menu () {
		// playButton hides the timer and heart display behind the loading screen, then reaches
		// first_scene within 200 frames.
		run ("load 2", "call player playButton");
		Assert.True (shown ("LoadingScreen"));
		Assert.False (shown ("fly_timer") || shown ("key_heart"));
		run ("frames 200");
		Assert.Equal ("first_scene", host.scene_name);
		run ("load 2");
		GameObject old = find ("player");
		run ("call player replayTuto");
		// The old player becoming null shows that replayTuto really reloaded the tutorial.
		Assert.True (old == null && host.scene_name == "tutorial");
		run ("call player playGameMenu");
		Assert.Equal ("main_screen", host.scene_name);
	}
}
