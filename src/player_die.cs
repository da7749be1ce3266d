/*
 * Runs the in-game death, continue and score flow: a trigger contact with the Player ends the run,
 * and the outcome depends on jump_script.ins.heart_key. With hearts left, a continue offer
 * appears, and a countdown started by shivSti is either stopped by player_regenerate or, on
 * running out, closes the run through closeButton; without hearts the end panel opens at once.
 * StoreHighscore keeps the best score in PlayerPrefs under "highscore", which the menu's unlock
 * panels read. It also picks background songs, shows boost messages when BoostPointFetch sees a
 * score divisible by ten, and pauses through Time.timeScale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class player_die : MonoBehaviour {

	public Camera mainCamera;
	public GameObject panel;
	public Image regenerate_disable;
	public Text newS;
	public Image shiv;
	public GameObject player;
	public GameObject regenerate_base;
	bool player_rg;
	public Button regenerate_button;
	public Image red_load_heart;
	public Image main_save_life_timer;
	public Image heart_effect;
	public Button close_button;

	public Text current_score;
	public Text Last_high_score;
	public AudioSource bg_source;
	public AudioClip[] bg_songs;
	int high_score;
	public GameObject pause_panel;
	public Text knw_text;
	string currentKnowledgePoint;

    public static player_die die_ins;
    public Text curr_text;
    string current_pointing;

    public bool player_died;
    public Button bt;

    public Button pause_bt;
    public Button continue_bt;
    public Image black_img;


    string[] boost_points = new string[]
    {
        " AWESOME ",
        "GOOD GOING",
        "WOOOOWWWW",
        "BRAVO",
        "CHAMP"
    };

    /// <summary>
    /// One quote is picked per scene load in Start; it is shown on the end panel and sent with the
    /// share page.
    /// </summary>
    string[] knowledgePoints = new string[] 
    {
        "Life is a combination of free will & destiny. As you go deeper in meditation & align with the laws of Nature, your free will increases.",
        "Difficulties do come in life but to overcome difficulties one needs to be strong & strength comes only through spiritual knowledge.",
        "Fulfillment is the door, the first step. Be fulfilled and then heaven opens up to you.",
        "Meditation is accepting this moment, and living every moment totally with depth.",
        "Remember, whatever is yours will always be yours. Compassion & love are your very nature, these will always remain in you.",
        "Life is new every moment. Just focus on life right now, this very moment!",
        "The realization that life is very short brings dynamism in your life. Unwanted things will fall off as well as distractions. Time is running so what  are you doing with your life?",
        "As you grow more in wisdom & see the ever changing nature of events, the lesser you are affected by them.",
        "Let things be the way they are. Who cares? Right or wrong, no judgement.",
        "If you take life very serious, then you are bound to be disturbed. The only way you can maintain your equanimity is to take it as a play, as a game.",
        "Observe the tendencies that come up in you, and do not think you *are* those tendencies.",
        "Wake up and see your life is too short. The realization that life is short will bring dynamism to your life.",
        "There is something deep inside you which never dies, which never grows old. Time doesn’t touch that aspect deep within you.",
        "Do not try to eliminate fear. Just meditate and know that you are nobody or that you belong to someone special.",
        "The entire world lives on trust. Every aspect in life moves with trust.",
        "When you let go, your mind can be in the present moment, more and more and more and more.",
        "Observe your mind. It's either in the past or in the future. Do you see that? We regret the past and are anxious about the future.",
        "This entire creation is rejoicing in you. Because it is a play, it is a game. It's not a serious something that is judged and punished.",
        "Oh, Dear, this creation is a celebration of your Presence.",
        "When you make service the sole purpose in life, it eliminates fear, focuses your mind, and gives you meaning.",
        "Whatever you want for others will happen to you.",
        "Life is a package of surprise gifts for you.",
        "When you are shaken, remember the foundation of responsibility is surrender.",
        "Satsang is the shelter from changing time and its harsh influence on life.",
        "Do not be feverish about success, if your aim is clear and you have patience to move towards it, nature will support you.",
        "The feverishness in us destroys the joy. The intoxicating Love does not excite you, but brings a cooling influence in you.",
        "Your mere presence is a service, is the goal. There is no gain, no loss, no purpose, no defeat.",
        "There is no freedom at all without surrender, and when I surrender I get infinite freedom.",
        "What is it you are hanging on to? How long will you continue this play, this drama? What is happening? Hmm?"
    };

    void Awake()
    {
      
        die_ins = this;
        // The integer Random.Range excludes its upper bound, so any song index from 0 to Length -
        // 1 can come up; an empty array would throw.
        bg_source.clip = bg_songs[Random.Range(0, bg_songs.Length)];
        bg_source.Play();
        bg_source.mute = !PlayerPrefsX.GetBool("BG");

    }

	void Start () {
        
		// The chosen quote, with a signature line appended, stays fixed for the whole scene.
		currentKnowledgePoint = knowledgePoints[Random.Range (0, knowledgePoints.Length)] + " \n\n- Sri Sri";
        // Restores normal speed in case the previous scene ended paused.
        Time.timeScale = 1;

        string param = "someString";

        bt.GetComponent<Button>().onClick.AddListener(() => btnClicked(param));
        pause_bt.GetComponent<Button>().onClick.AddListener(() => PauseFun(param));
        continue_bt.GetComponent<Button>().onClick.AddListener(() => Continue(param));
	}

    public void PauseFun(string param)
    {
        // timeScale 0 freezes physics and scaled-time waits until Continue sets it back to 1.
        Time.timeScale = 0;
        black_img.transform.gameObject.SetActive(true);
        continue_bt.transform.parent.gameObject.SetActive(true);
    }

    public void Continue(string param)
    {
        Time.timeScale = 1;
        black_img.transform.gameObject.SetActive(false);
        continue_bt.transform.parent.gameObject.SetActive(false);
    }
	public void btnClicked (string param) {

            Application.LoadLevel (1);
    }

    /// <summary>
    /// Drains regenerate_disable's fill as a countdown for the continue offer; shivSti starts it by
    /// name so player_regenerate can stop it by the same name.
    /// </summary>
    IEnumerator regenrate_timerE()
    {
        while (true)
        {
            // A wait this short resumes at the next frame, so the fill drops 0.001 per frame: 1000
            // frames from full, about 17 seconds at 60 fps, and it stalls while timeScale is 0.
            yield return new WaitForSeconds(0.001f);
            if (regenerate_disable.fillAmount <= 1)
            {
                regenerate_disable.fillAmount -= 0.001f;
                jump_script.ins.shiv_round.gameObject.SetActive(false);
            }
            else
            {
                StopCoroutine("regenrate_timerE");
            }

            // When the countdown ends, the continue offer disappears, the score is stored and the
            // end panel opens through closeButton.
            if (regenerate_disable.fillAmount == 0)
            {
                regenerate_button.gameObject.SetActive(false);
                StoreHighscore(jump_script.ins.score);
                closeButton();
            }
        }
    }
    void playerDie(){

        // Stored before either branch, so a new best is saved whether or not the player continues.
        StoreHighscore(jump_script.ins.score);
        player_died = true;        
        // With hearts left, the continue offer appears over a dark overlay and time is not stopped
        // here; with none, keys are saved and the end panel opens with time stopped.
        if (jump_script.ins.heart_key > 0)
        {
            shiv.gameObject.SetActive(true);
            shiv.GetComponent<Animator>().enabled = true;
            black_img.gameObject.SetActive(true);
            shiv.transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("keys", jump_script.ins.heart_key);
            knw_text.transform.parent.gameObject.SetActive(true);
            current_score.text = "score : " + jump_script.ins.score + "";
            panel.gameObject.SetActive(true);
            Time.timeScale = 0;
        }
        knw_text.text = currentKnowledgePoint;
        bg_source.Stop();

    }
    public void shivSti()
    {
        // Must be started by string so StopCoroutine("regenrate_timerE") in player_regenerate can
        // find it; the string overload only stops coroutines started the same way.
        StartCoroutine("regenrate_timerE");
    }

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") {
            playerDie ();
		}
	}

	public void player_regenerate()
	{
        if (player_died = true)
        {
            jump_script.ins.anim.SetBool("run", false);
            // Re-enables the camera's BoxCollider2D and the action and pause buttons, and clears
            // the continue offer and overlay.
            mainCamera.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            regenerate_button.gameObject.SetActive(false);
            StopCoroutine("regenrate_timerE");
            // Resets the countdown fill to full so the next offer starts from the beginning.
            regenerate_disable.fillAmount = 1;
            jump_script.ins.fly_button.gameObject.SetActive(true);
            jump_script.ins.bubble_button.gameObject.SetActive(true);
            pause_bt.gameObject.SetActive(true);
            shiv.gameObject.SetActive(false);
            black_img.gameObject.SetActive(false);

            player_died = false;
            // The check keeps heart_key from going below zero; the counter text is rebuilt from
            // the new value.
            if (jump_script.ins.heart_key > 0)
            {
                jump_script.ins.heart_key--;
            }
            jump_script.ins.heart_key_text.text = string.Empty + jump_script.ins.heart_key;
            bg_source.Play();

            
            regenerate_base.gameObject.SetActive(true);
            // The player is placed 1 unit above the platform at x -2.2; after offUpPlatform parks
            // the platform at y 4.2, the next revive puts the player at y 5.2.
            player.transform.position = new Vector2(-2.2f, 1 + regenerate_base.transform.position.y);
            jump_script.ins.tr = true;
            // Invoke counts scaled time, so the platform stays for 3 seconds of play, longer if
            // the game is paused meanwhile.
            Invoke("offUpPlatform", 3f);
        }
    }

    public void offUpPlatform()
    {
        jump_script.ins.anim.SetBool("run",false);
        // Parks the platform at (-5.8, 4.2) and hides it; player_regenerate reactivates it there
        // without moving it.
        regenerate_base.transform.position = new Vector2(-5.8f, 4.2f);
        regenerate_base.gameObject.SetActive(false);

    }
	public void StoreHighscore(int newHighscore)
	{
		int oldHighscore = PlayerPrefs.GetInt("highscore");
		// Only a strictly higher score is saved; GetInt returns 0 for a missing key, so any
		// positive first score counts. An equal score keeps the stored value, e.g. 30 against 30
		// takes the else branch.
		if (newHighscore > oldHighscore) {
			PlayerPrefs.SetInt ("highscore", newHighscore);


			Last_high_score.text = "  high score : " + newHighscore;
			newS.gameObject.SetActive (true);
			newS.GetComponent<Animator>().enabled = true;
		} else {
			Last_high_score.text = " high score : " + PlayerPrefs.GetInt("highscore");
		}
	}

    public void BoostPointFetch()
    {
        // Fires for scores that are multiples of ten, including 0 if called then; e.g. 20 brings a
        // new song, a sound and a random message, 21 does not.
        if (jump_script.ins.score % 10 == 0)
        {
            bg_source.clip = bg_songs[Random.Range(0, bg_songs.Length)];
            bg_source.Play();
            jump_script.ins.source.PlayOneShot(jump_script.ins.bg_change_sound);
            curr_text.text = boost_points[Random.Range(0, boost_points.Length)];
            curr_text.gameObject.GetComponent<Animator>().enabled = true;
            curr_text.transform.gameObject.SetActive(true);
            Invoke("StopBoostPoints", 2f);
        }
    }
    
    public void closeButton()
    {
        Time.timeScale = 0;
        // Saves the remaining hearts under "keys" and shows the end panel with time stopped, the
        // same end state playerDie uses when no hearts are left.
        PlayerPrefs.SetInt("keys", jump_script.ins.heart_key);
        knw_text.transform.parent.gameObject.SetActive(true);
        panel.gameObject.SetActive(true);
        current_score.text = "score : " + jump_script.ins.score;
    }

    void StopBoostPoints()
    {       
        curr_text.gameObject.GetComponent<Animator>().enabled = false;
        curr_text.transform.gameObject.SetActive(false);
    }
    public void facebookScore()
    {        
        // Opens the share page in the system browser, with this run's score and quote in the
        // query, each level escaped so the quote's spaces, "&" and newlines arrive whole.
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?s=100&p[url]=" + System.Uri.EscapeDataString("http://games.example/socialmediashare/quantumleap?fbscore.php?datastr=" + System.Uri.EscapeDataString(jump_script.ins.score + ":" + currentKnowledgePoint)));
    }

    public void twitterScore()
    {
        // The message is already percent-encoded; only the integer score is inserted, and its
        // digits need no escaping.
        Application.OpenURL("https://twitter.com/share?text=Scored%20" + jump_script.ins.score + "%20points%20in%20LANRAVEX%20Quantum%20Leap.%20Do%20you%20think%20you%20can%20beat%20me?%20Play%20for%20FREE%20https://goo.gl/IXNzKQ%20%23aolquantumleap%20%23wcf2016");
    }

}
