using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The game scene's player, the counterpart of jump_t: it jumps, takes energy and hits, rides the
/// elephant and uses the fly and bubble power-ups, and holds the run's score, keys and flags that
/// the other scripts read through ins.
/// </summary>
public class jump_script : MonoBehaviour {
	public static jump_script ins;
	public float yourjumpforce =6000f,diff;
	public int count = 1,score = 0,heart_key;
	public Text sco,heart_key_text,popup_hg_text,baba_unlock_text;
	private bool isJump;
	public Animator anim;
	public bool isGrounded,tr,new_hg_bool,fly_bool_on,bubble_bool_on,ele_on;
	public bool chek1,chek2,chek3,chek4,chek5,baba_chek1,baba_chek2,baba_chek3,baba_chek4;
	public Slider health,slider2,temple_slider;
	public GameObject plus_1,player_go,unlock_panel,down_cloud,cloud_hanuman,rays;
	public Image i_,shiv_round,fly_timer,bubble_timer;
	public Button fly_button,bubble_button;
	public RuntimeAnimatorController slide_down,slide_up;
	public AudioSource source;
	public AudioClip jump1,collectable_sound,bg_change_sound,elephant_sound,help_sound,hadoken_sound;

	void Awake() {
		ins = this;
		source = GetComponent <AudioSource >();
		source.mute = ! PlayerPrefsX.GetBool ("BG");
		// player_die saves the keys left at the end of a run.
		heart_key = PlayerPrefs.GetInt ("keys");
		heart_key_text.text = "" + heart_key;
		baba_chek1 = PlayerPrefsX.GetBool ("baba_chekp1");
		baba_chek2 = PlayerPrefsX.GetBool ("baba_chekp2");
		baba_chek3 = PlayerPrefsX.GetBool ("baba_chekp3");
		baba_chek4 = PlayerPrefsX.GetBool ("baba_chekp4");
	}

	void Start () {
		StartCoroutine (timerE (fly_timer, fly_button, 1f, 0.01f));
		StartCoroutine (timerE (bubble_timer, bubble_button, 0.8f, 0.012f));
		fly_button.onClick.AddListener (fly);
		bubble_button.onClick.AddListener (bubble);
		tr = true;
		anim = GetComponent<Animator>();
	}

	void Update () {
		anim.SetBool ("isJump", isJump);

		if (Input.GetMouseButtonDown (0) && count < 2 && tr) {
			source.PlayOneShot (jump1, 0.4f);
			isJump = true;
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
			GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, yourjumpforce));
			count++;
		}
	}
	void OnTriggerStay2D (Collider2D other){
		if (other.tag == "platform" || other.tag == "main_platform"|| other.tag == "spike") {
			isGrounded = true;
			count = 1;
		}
	}
	void OnTriggerExit2D (Collider2D other){
		if (other.tag == "platform"|| other.tag == "main_platform") {
			isGrounded = false;
		}
	}
	// The power-up timers fill step by step; the fill is clamped, so it stops at exactly 1.
	IEnumerator timerE(Image timer, Button button, float wait, float step) {
		while (true) {
			yield return new WaitForSeconds (wait);
			timer.fillAmount += step;
			if (timer.fillAmount == 1) {
				button.interactable = true;
			}
		}
	}
	void OnTriggerEnter2D (Collider2D other){
		if (other.tag == "platform" || other.tag == "main_platform" || other.tag == "spike") {
			isJump = false;
		}
		if (other.tag == "spike" || other.tag == "obs") {
			anim.SetBool ("hit", true);
			other.GetComponent <Animator> ().SetTrigger("endStart");
			other.enabled = false;
			health.value -= 0.1f;
			Invoke ("hitBack", 0.3f);
		}
		if (other.tag == "object_2"|| other.tag == "object_plus") {
			source.PlayOneShot (collectable_sound, 0.5f);
			other.GetComponent <Animator> ().SetTrigger("endStart");
		}
		if (other.tag == "energy") {
			other.GetComponent <Animator> ().SetBool ("e_start", true);
			LeanTween.moveX (other.gameObject,-2.82f,.94f).setOnComplete(incressColl);
			LeanTween.moveY (other.gameObject,2.33f,.94f);
		}
		// playerStay ends the ride on landing.
		if (other.tag == "elep") {
			ele_on = true;
			anim.SetBool ("ele", true);
			other.enabled = false;
		}
	}
	public void fly(){
		fly_timer.fillAmount = 0;
		fly_button.interactable = false;
		fly_bool_on = true;
		rays.SetActive (true);
		anim.SetBool ("fly_start", true);
		anim.SetBool ("flying", true);
		StartCoroutine ("moveUp");
	}
	// Started by name so that stopAll can stop it by name.
	IEnumerator moveUp(){
		player_go.GetComponent<Rigidbody2D> ().isKinematic = true;
		while (true) {
			player_go.transform.position += new Vector3 (0, Time.deltaTime, 0);
			yield return null;
		}
	}
	public void bubble(){
		bubble_timer.fillAmount = 0;
		bubble_button.interactable = false;
		bubble_bool_on = true;
		anim.SetBool ("bubble", true);
	}
	/// <summary>
	/// The unlock panel's close button: setactivefalse paused play when it slid the panel down.
	/// </summary>
	public void unlockClose(){
		unlock_panel.GetComponent<Animator> ().runtimeAnimatorController = slide_up;
		i_.gameObject.SetActive (false);
		player_die.die_ins.pause_bt.interactable = true;
		Time.timeScale = 1;
	}
	public void stopPlus1(){
		plus_1.SetActive (false);
	}
	void hitBack(){
		anim.SetBool ("hit",false);
	}
	void incressColl(){
		health.value += 0.1f;
	}
}
