/*
 * Runs the player in the tutorial scene. A tap makes the player jump while jumping is enabled.
 * Trigger contacts with named or tagged scene objects show instruction text, pause time for
 * popups, change health and start sounds and animations. Popups set Time.timeScale to 0, and the
 * public afterOneJump restores it. Two coroutines slowly fill the power-up timer images and enable
 * their buttons when full. The static ins field lets other scripts reach this instance. The end
 * trigger offers replay, next-level and play buttons, and playButton loads the main scene behind a
 * progress slider.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class jump_t : MonoBehaviour {
	/// <summary>
	/// Set in Awake; setActive_tuto reads sco and score through it, so this object must have woken
	/// before those calls.
	/// </summary>
	public static jump_t ins;
	public bool first_time_tuto;
	public GameObject power_up_hand;
	public Image fly_timer,bubble_timer,key_heart;
	public Button fly_button,bubble_button;
	public float yourjumpforce =6000f,speed =2f;
	/// <summary>
	/// count is 1 while grounded and becomes 2 after a tap, so Update allows one jump until a
	/// ground contact resets it; setActive_tuto reads and increments score.
	/// </summary>
	public int count = 1,score = 1;
	public Text sco,infotxt;
	private bool isJump;
	private Animator anim;
	public bool isGrounded;
	public Button popup_1jump;
	public Image im;
	/// <summary>
	/// Gates jumping in Update: popups and the '1jump 2' object set it true, while the 'try' and
	/// '2jump' tags set it false.
	/// </summary>
	private bool tr ;
	public Slider health_t;
	public GameObject plus_1;
	public RuntimeAnimatorController plus_1_con;
    public Text last_text;
    public GameObject pointer,pointer2;
	public AudioSource source;
	public AudioClip collectable_sound,help_sound,elephant_sound,hadoken_sound;
	public AudioClip jump1;
	public Button replay_tuto,play_game,back_button,next_level;

	public AudioSource bg_source_tuto;
	public AudioSource button_source;
	public GameObject hadoken;
	public GameObject player;
	public GameObject LoadingScreen;
	public Slider LoadingSlider;

	void Awake() {
		ins = this;
		// The flag is false on the first run of the tutorial; Start then stores true, so later
		// runs see it set.
		first_time_tuto = PlayerPrefsX.GetBool("first_time_tuto_p");

		source = GetComponent <AudioSource >();
		bg_source_tuto.Play ();
		// When the BG preference is false, the background, effect and button sources all start
		// muted.
		bg_source_tuto.mute = ! PlayerPrefsX.GetBool ("BG");
		source.mute = ! PlayerPrefsX.GetBool ("BG");
		button_source.mute = ! PlayerPrefsX.GetBool ("BG");
	}
	// Use this for initialization
	void Start () {
        // The back button shows only on runs after the first.
        if (!first_time_tuto) {
            back_button.gameObject.SetActive(false);
            PlayerPrefsX.SetBool ("first_time_tuto_p", true);
		} else {
            back_button.gameObject.SetActive(true);
		}

        // Started by name so that StopCoroutine with a string and StopAllCoroutines can halt them.
        StartCoroutine ("fly_timerE");
        StartCoroutine ("bubble_timerE");
        startText ();
		popup_1jump.gameObject.SetActive (false);
		tr = false;
		anim = GetComponent<Animator>();
	}
    void startText()
    {
        last_text.text = "TUTORIAL";
        // stopFirstText hides the banner after two scaled seconds.
        Invoke("stopFirstText", 2);
    }
    // Update is called once per frame
    void Update () {
		anim.SetBool ("isJump", isJump);

		// A tap jumps only when tr is true and count is still below 2.
		if (Input.GetMouseButtonDown (0) && count < 2 && tr) {
			source.PlayOneShot (jump1, 0.4f);
			isJump = true;
			// Zeroing the velocity first makes each jump start from rest, so a tap while falling
			// gives the same lift as one from standing.
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, yourjumpforce));
			count++;
		}
	}
	/// <summary>
	/// Resets count to 1 on every physics step the player overlaps a platform, main platform or
	/// spike, which re-arms the jump.
	/// </summary>
	void OnTriggerStay2D (Collider2D other){
		if (other.tag == "platform" || other.tag == "main_platform"|| other.tag == "spike") {
			isGrounded = true;
			count = 1;
		}
	}
	/// <summary>
	/// Only platform and main_platform clear isGrounded; leaving a spike leaves it as it was.
	/// </summary>
	void OnTriggerExit2D (Collider2D other){
		if (other.tag == "platform"|| other.tag == "main_platform") {
			isGrounded = false;
		}
	}
	void stopHadoken(){
		hadoken.gameObject.SetActive (false);
	}
	/// <summary>
	/// Adds 0.01 fill per scaled second. WaitForSeconds uses scaled time, so the timer pauses while
	/// a popup holds timeScale at 0. From empty, about 100 ticks, roughly 100 seconds, fill it to
	/// 1, which makes the fly button interactable.
	/// </summary>
	IEnumerator fly_timerE() {
		while (true) {
		yield return new WaitForSeconds (1f);
			if (fly_timer.fillAmount <= 1f) {
				fly_timer.fillAmount += 0.01f;
			} else {
				StopCoroutine ("fly_timerE");
			}

		if (fly_timer.fillAmount == 1) {
			fly_button.interactable = true;	
			}

		}
	}
	/// <summary>
	/// Same pattern at 0.012 every 0.8 s: from empty, 1 / 0.012 ≈ 83.3 rounds up to 84 ticks, about
	/// 67 seconds, before bubble_button is enabled.
	/// </summary>
	IEnumerator bubble_timerE() {
		while (true) {
			yield return new WaitForSeconds (0.8f);
			if (bubble_timer.fillAmount <= 1f) {
				bubble_timer.fillAmount += 0.012f;
			} else {
				StopCoroutine ("bubble_timerE");
			}

			if (bubble_timer.fillAmount == 1) {
				bubble_button.interactable = true;	
			}

		}
	}
	/// <summary>
	/// Dispatches on the name or tag of whatever enters the player's trigger; several checks can
	/// match one object, and they run in order.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other){
		if (other.name == "hadoken_popup" || other.name.Contains ("hadoken_shoot") || other.name == "ele_sound" || other.name == "ele_sound2" || other.tag == "back"
			|| other.tag == "platform" || other.tag == "main_platform" || other.tag == "spike" || other.tag == "try" || other.tag == "1jump" || other.tag == "2jump" || other.tag == "donJump") 
		{
			// Any of these contacts clears the jump animation state.
			isJump = false;
			if (other.name.Contains ("hadoken_shoot")) {
				other.enabled = false;
				// Places the wave at the player's x and a fixed height, then hides it after half a
				// second through stopHadoken.
				hadoken.gameObject.transform.position = new Vector2 (player.gameObject.transform.position.x, -0.5f);
				source.PlayOneShot (hadoken_sound, 0.8f);
				hadoken.gameObject.SetActive (true);
				Invoke ("stopHadoken", 0.5f);
			}
			if (other.name == "hadoken_popup") {
				infotxt.text = "Keep your prana energy levels HIGH to ACTIVATE SUDARSHANA WAVE BLAST";
				tr = true;
				// Freezing time pauses the scene until afterOneJump sets timeScale back to 1.
				// Invoke also runs on scaled time, so PointerOff fires only after that.
				Time.timeScale = 0;
				// Disabling the collider keeps this popup from firing a second time.
				other.enabled = false;
				popup_1jump.gameObject.SetActive (true);
				im.gameObject.SetActive (true);
				pointer.gameObject.SetActive (true);
				Invoke ("PointerOff", 1f);
			}
			if (other.tag == "try") {
				tr = false;
				other.enabled = false;
			}
			if (other.name == "ele_sound") {
				source.PlayOneShot (elephant_sound, 0.7f);
			}
			if (other.tag == "1jump") {
				infotxt.text = "Tap to JUMP";
				tr = true;
				Time.timeScale = 0;
				other.enabled = false;
				popup_1jump.gameObject.SetActive (true);
				im.gameObject.SetActive (true);
			}
			if (other.tag == "2jump") {
				tr = false;
			}
			if (other.name == "1jump 2") {
				tr = true;
				infotxt.text = "Tap to JUMP";
			}
			if (other.name == "1jump 1") {
				infotxt.text = "Tap AGAIN to BOOST JUMP";
			}
			if (other.name == "coll3_tuto") {
				infotxt.text = "Collect all COLLECTIBLES and INCREASE prana energy";
			}
			// The obs and poin1 contacts resume time and show the pointer for three seconds.
			if (other.name == "obs") {
				Time.timeScale = 1;
				infotxt.text = "...OH HOOO... \n  Prana energy DECREASED";
				pointer.gameObject.SetActive (true);
				Invoke ("PointerOff", 3f);
			}
			if (other.name == "poin1") {
				Time.timeScale = 1;
				other.enabled = true;
				pointer.gameObject.SetActive (true);
				infotxt.text = "...WOOPPPIIEEEE... \n  Prana energy BOOSTED";
				Invoke ("PointerOff", 3f);
			}
			if (other.name == "ele1") {
				infotxt.text = "Look who it is! Your friend INDRANI says 'Hi!'.";
			}
            if (other.name == "help_tr")
            {
                infotxt.text = "HELP others and increase your score";
            }
            if (other.name == "help_tr2")
            {
                Time.timeScale = 1;
                pointer2.gameObject.SetActive(true);
                infotxt.text = "SCORE +1";
                Invoke ("PointerOff", 1.5f);
            }
            if (other.tag == "donJump")
            {
                last_text.gameObject.SetActive(true);
                last_text.text = "score MORE and UNLOCK different objects \n ...ENJOY THE GAME...";
            }
        }
		if (other.name == "powerUP") {
			other.enabled = false;
			popup_1jump.gameObject.SetActive (true);
			power_up_hand.gameObject.SetActive (true);
			im.gameObject.SetActive (true);
			infotxt.gameObject.SetActive (true);
			infotxt.text = "Invoke God Power Ups to help you in the game";
            Time.timeScale = 0;
            Invoke ("PointerOff", 1.5f);
		}
		// Tag a marks the end of the tutorial: stopping all coroutines freezes both timers, and
		// the replay, next-level and play buttons appear.
		if (other.tag == "a") {
			other.enabled = false;
			back_button.gameObject.SetActive (false);
			popup_1jump.gameObject.SetActive (false);
			StopAllCoroutines ();
			replay_tuto.gameObject.SetActive (true);
			next_level.gameObject.SetActive (true);
			play_game.gameObject.SetActive (true);
        }
		// Each hit costs 0.1 health. The other object must have an Animator, and its collider is
		// disabled so one obstacle hits only once. hitBack clears the hit flag after 0.3 s.
		if (other.tag == "spike" || other.tag == "obs") {
			anim.SetBool ("hit", true);
			other.GetComponent <Animator> ().SetTrigger("endStart");
			other.enabled = false;
			health_t.value -= 0.1f;
			Invoke ("hitBack", 0.3f);
		}
		// Collectibles play a sound and start their end animation.
		if (other.tag == "object_2"|| other.tag == "object_plus") {
			source.PlayOneShot (collectable_sound, 0.5f);
			other.GetComponent <Animator> ().SetTrigger("endStart");
		}
		// Energy orbs fly to a fixed point over 0.94 s; when the x tween finishes, incressColl
		// adds 0.1 health.
		if (other.tag == "energy") {
			other.GetComponent <Animator> ().SetBool ("e_start", true);
			LeanTween.moveX (other.gameObject,-2.82f,.94f).setOnComplete(incressColl);
			LeanTween.moveY (other.gameObject,2.33f,.94f);
		}
		// Starts the elephant animation; elephant() then chains the bubble, complete and cleared
		// states over about 5.5 seconds.
		if (other.tag == "ele") {
			anim.SetBool ("ele", true);
			other.enabled = false;
		}

	}
	public void playButton(){
		StartCoroutine (DisplayLoading ("first_scene"));

		fly_timer.gameObject.SetActive (false);
		bubble_timer.gameObject.SetActive (false);
		key_heart.gameObject.SetActive (false);
	}
	/// <summary>
	/// timeScale is restored first because the three-second WaitForSeconds runs on scaled time and
	/// would never end at 0. The slider then follows the async load progress each frame until
	/// loading is done.
	/// </summary>
	public IEnumerator DisplayLoading(string Scene){
		bg_source_tuto.Stop ();
		source.Stop ();
		Time.timeScale = 1;
		LoadingScreen.SetActive (true);
		LoadingSlider.value = 0;
		yield return new WaitForSeconds (3f);
		AsyncOperation Async = Application.LoadLevelAsync (Scene);

		while (!Async.isDone) {
			LoadingSlider.value = Async.progress;
			yield return null;
		}

	}
	void stopFirstText(){
		last_text.gameObject.SetActive (false);
	}
	/// <summary>
	/// Loads build index 2 and resets timeScale so the loaded scene does not start frozen.
	/// </summary>
	public void replayTuto(){
		Application.LoadLevel (2);
		Time.timeScale = 1;
	}
	public void playGameMenu(){
		Time.timeScale = 1;
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Hides every popup aid at once, whichever one was shown.
	/// </summary>
	void PointerOff(){
		pointer.gameObject.SetActive (false);
		pointer2.gameObject.SetActive (false);
		power_up_hand.gameObject.SetActive (false);
		im.gameObject.SetActive (false);
    }
	/// <summary>
	/// Sequence: bubble for 5 s, then complete for 0.5 s, then StopEle clears it.
	/// </summary>
	public void elephant(){
		anim.SetBool ("ele", false);
		anim.SetBool ("bubble", true);
		Invoke ("SetHitFals", 5f);
	}
	void SetHitFals(){
		source.loop = false;
		anim.SetBool ("bubble", false);
		anim.SetBool ("complete", true);
		Invoke ("StopEle", .5f);
	}
	void StopEle(){
		anim.SetBool ("complete", false);
	}
	void hitBack(){
		anim.SetBool ("hit",false);
	}
	void SetHit(){
		anim.SetBool ("hit",false);
	}
	void incressColl(){
		health_t.value += 0.1f;

	}
    /// <summary>
    /// Resumes time after a popup, enables jumping, and hides the overlay and the popup.
    /// </summary>
    public void afterOneJump()
    {
        Time.timeScale = 1;
        tr = true;
        im.gameObject.SetActive(false);
        popup_1jump.gameObject.SetActive (false);
	}

}
