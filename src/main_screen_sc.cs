/*
 * Runs the main menu: Awake and Start read stored preferences to lay out the tutorial and play
 * buttons, the sound toggle and two unlock panels, and the public methods answer UI events. Both
 * panels compare the stored "highscore" against fixed thresholds and unlock entries by an index
 * shared across parallel arrays of buttons, images and texts. Scene changes go through two
 * coroutines that stop the menu music, show a progress bar and load a scene asynchronously. The
 * static in_ms points at the instance that ran Awake last.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class main_screen_sc : MonoBehaviour
{
    public GameObject story_page1;
    public GameObject story_page2;
    public Button skipButton;
    /// <summary>
    /// Copied from the "play_tuto" flag in Awake; false means the tutorial path has not been taken
    /// yet. Methods below write that flag but never update this field, so the change is only seen
    /// after the next Awake.
    /// </summary>
    public bool tuto_play;

    public bool clear_al;
    public GameObject loading_tutorial;
    public Slider slider_tutorial;
    public Toggle sound_toggle;

    public AudioSource start_source;
    public AudioSource button_source;
    public static main_screen_sc in_ms;

    public GameObject LoadingScreen;
    public Slider LoadingSlider;

    public Button tuto_button;
    public Button play_button;
    public Button panel_bt;
    public Image panel_im;
    /// <summary>
    /// temple_bt, lock_img, i_image and grey_image_bg are indexed together: Start walks
    /// temple_bt.Length slots of the first three, and insidePanel uses fixed slots 0 to 4 of all
    /// four.
    /// </summary>
    public Button[] temple_bt;
    public Image[] lock_img;  
    public Image[] i_image;
    public Image[] grey_image_bg;
    public Text temple_tx;
    public Image temple_txt_popup;
    public GameObject baba_popup;
    public Image descr_img;
    public Text baba_decr_text;
    /// <summary>
    /// baba_button is indexed together with unlockText, spot_light and i_img_baba; babaPanel
    /// touches slots 0 to 3, so each needs four entries.
    /// </summary>
    public Button[] baba_button;   
    public Image[] spot_light;
    public Image[] i_img_baba;

    public Text[] unlockText;

    string current_txt;
    string curr;
    string current_baba_name;
    string curr_temple_name;

    /// <summary>
    /// DisplayText reads this at the same index as temple_name_ar and temple_bt, so the order of
    /// the five entries must match the buttons.
    /// </summary>
    string[] temple_text_disp = new string[]
    {
        "The Heritage school, founded by Gurudev Sri Sri Ravi Shankar is a dedicated institute for Agamic studies.",
        "This is where all the spiritual enthusiasts come together to attend various courses. This beautifully crafted architectural marvel has been conceived and designed by Gurudev Sri Sri Ravi Shankar.",
        "The ashram has several residential blocks for the program participants, with different types of accommodation to suit budget and convenience. This accommodation is available for the program participants only.",
        "Taking care of cows is rewarding and lots of fun! The indigenous cows are very affectionate, alert and friendly. They demand lots of love and attention, and love to be hugged and patted just like domestic pets!!",
        "It is that place from where everyone comes out with the brightest smile they have ever had. Ganga Kutir radiates Love, Joy, Purity and Serenity."
    };

    /// <summary>
    /// Paired by index with baba_name_ar and baba_button in BabaDisplayText; both text arrays hold
    /// four entries.
    /// </summary>
    string[] baba_popup_desc = new string[]
    {
        "He takes you to another world with his melodies and enthusiasm!",
        "The ever smiling and super knowledgeable! He can simplify almost anything.",
        "The witty mathematician and chef! Know for his charm and humour!",
        "The smiling athlete can win over everyone!  He is a role model for one & all!"
    };

    public Text baba_name_text;
    public Text temple_name_text;

    string[] baba_name_ar = new string[]
    {
        "Rishi  Nityapragya",
        "Rishi Vidyadhar",
        "Khurshed  Batliwala",       
        "Dinesh Ghodke",        
    };

    string[] temple_name_ar = new string[]
    {
        "Gurukul",
        "Vishalakshi Mantap",
        "Aparna Block",
        "Gaushala",
        "Ganga Kutir"
    };

    void Awake()
    {
        in_ms = this;
        tuto_play = PlayerPrefsX.GetBool("play_tuto");
        // Runs after tuto_play has been read, so the wipe resets stored data while this session
        // keeps the old tutorial flag; Start then finds no "BG" key and recreates it.
        if (clear_al == true)
        {
            PlayerPrefs.DeleteAll();
        }

    }

    private void Update()
    {
        // On Android the back button arrives as KeyCode.Escape, so it quits the app;
        // Application.Quit does nothing in the editor.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void Start()
    {
        // Without the tutorial flag only the play button shows, moved to x 300; otherwise both
        // show and play shifts to x 170 to make room.
        if (tuto_play == false)
        {
            tuto_button.gameObject.SetActive(false);
            play_button.GetComponent<RectTransform>().anchoredPosition = new Vector2(300, 0);
        }
        else if(tuto_play == true)
        {
            tuto_button.gameObject.SetActive(true);
            play_button.GetComponent<RectTransform>().anchoredPosition = new Vector2(170, 0);
        }
        descr_img.gameObject.SetActive(false);
        /*Sound toggle*/
        if (!PlayerPrefs.HasKey("BG"))
        {
            // First launch defaults sound to on; only the else branch copies the preference onto
            // start_source.mute, so here the source keeps its scene setting.
            PlayerPrefsX.SetBool("BG", true);
            sound_toggle.isOn = true;
        }
        else
        {
            sound_toggle.isOn = PlayerPrefsX.GetBool("BG");
            start_source.mute = !PlayerPrefsX.GetBool("BG");
        }

        // Every temple entry starts locked and hidden; insidePanel unlocks them when the panel
        // opens. lock_img is not reset here, so it keeps its scene state.
        for (int x = 0; x <= (temple_bt.Length - 1); x++)
        {            
            grey_image_bg[x].gameObject.SetActive(false);           
            temple_bt[x].interactable = false;
            i_image[x].gameObject.SetActive(false);
        }
        temple_txt_popup.gameObject.SetActive(false);
        for (int y = 0; y <= (baba_button.Length - 1); y++)
        {
            baba_button[y].interactable = false;
            unlockText[y].gameObject.SetActive(true);
            spot_light[y].gameObject.SetActive(false);        
            i_img_baba[y].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Saves the toggle state under "BG" and mutes both menu sources from the saved value;
    /// player_die reads the same key in its Awake.
    /// </summary>
    public void soundToggle()
    {
        if (sound_toggle.isOn == true)
        {
            PlayerPrefsX.SetBool("BG", true);
        }
        else
        {
            PlayerPrefsX.SetBool("BG", false);
        }
        start_source.mute = !PlayerPrefsX.GetBool("BG");
        button_source.mute = !PlayerPrefsX.GetBool("BG");

    }
    public void babaPopUpFun()
    {
        // Refreshes unlocks first so the popup reflects the current stored high score.
        babaPanel();
        baba_popup.gameObject.SetActive(true);
    }
    public void babaPanel()
    {
        // Thresholds rise by index (7, 14, 32, 45) and each check is independent, so a high score
        // of 20 unlocks entries 0 and 1 only. Nothing here relocks an entry.
        if (PlayerPrefs.GetInt("highscore") >= 7)
        {
            baba_button[0].GetComponent<Animator>().enabled = true;
            baba_button[0].interactable = true;
            unlockText[0].gameObject.SetActive(false);
            i_img_baba[0].gameObject.SetActive(true);
            spot_light[0].gameObject.SetActive(true);
            spot_light[0].GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt("highscore") >= 14)
        {
            baba_button[1].GetComponent<Animator>().enabled = true;
            baba_button[1].interactable = true;
            i_img_baba[1].gameObject.SetActive(true);
            unlockText[1].gameObject.SetActive(false);
            spot_light[1].gameObject.SetActive(true);
            spot_light[1].GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt("highscore") >= 32)
        {
            baba_button[2].GetComponent<Animator>().enabled = true;
            baba_button[2].interactable = true;
            i_img_baba[2].gameObject.SetActive(true);
            unlockText[2].gameObject.SetActive(false);
            spot_light[2].gameObject.SetActive(true);
            spot_light[2].GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt("highscore") >= 45)
        {
            baba_button[3].GetComponent<Animator>().enabled = true;
            baba_button[3].interactable = true;
            i_img_baba[3].gameObject.SetActive(true);
            unlockText[3].gameObject.SetActive(false);
            spot_light[3].gameObject.SetActive(true);
            spot_light[3].GetComponent<Animator>().enabled = true;
        }
    }

    public void babaPopUpCloseFun()
    {
        baba_popup.gameObject.SetActive(false);
        descr_img.gameObject.SetActive(false);       
    }

    public void DescrImgCloseButton()
    {         
        descr_img.gameObject.SetActive(false);
    }

    public void BabaDisplayText(int k)
    {
        // Locked entries are ignored, so clicks on them show nothing; k must be 0 to 3 to stay
        // inside both text arrays.
        if(baba_button[k].interactable == true)
        {
            descr_img.gameObject.SetActive(true);
            curr = baba_popup_desc[k];
            baba_decr_text.text = curr;
            current_baba_name = baba_name_ar[k];
            baba_name_text.text = current_baba_name;
        }
     
    }
    
    public void btnClicked()
    {
        // First play sets the tutorial flag and opens the story with its skip button hidden; later
        // plays open the story and leave the skip button as it is.
        if (tuto_play == false)
        {
            PlayerPrefsX.SetBool("play_tuto", true);
            storyLine();
            skipButton.gameObject.SetActive(false);
            Time.timeScale = 1;

        }
        else
        {        
            storyLine();
        }
    }

    public void firstTime()
    { 

        // First play goes straight to the tutorial scene and marks it played; later plays load
        // "first_scene". timeScale is reset because a paused game may have left it at 0, which
        // would stall the loading wait.
        if(tuto_play == false)
        {
            PlayerPrefsX.SetBool("play_tuto", true);
            StartCoroutine(DisplayLoadingTutorial("tutorial"));
            Time.timeScale = 1;
        }
        else
        {
            StartCoroutine(DisplayLoading("first_scene"));
            Time.timeScale = 1;
        }
        
    }

    public void mainBack()
    {
        panel_im.gameObject.SetActive(false);
        temple_txt_popup.gameObject.SetActive(false);
    }

    public void panelFun()
    {
        insidePanel();
        panel_im.gameObject.SetActive(true);
    }   

    public void insidePanel()
    {
        // Five independent thresholds (2, 20, 50, 125, 200); for example a high score of 60 passes
        // the first three, so entries 0 to 2 become active and their lock images hide.
        if (PlayerPrefs.GetInt("highscore") >= 2)
        {
            grey_image_bg[0].gameObject.SetActive(true);
            temple_bt[0].interactable = true;
            lock_img[0].gameObject.SetActive(false);
            i_image[0].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("highscore") >= 20)
        {
            grey_image_bg[1].gameObject.SetActive(true);
            temple_bt[1].interactable = true;
            lock_img[1].gameObject.SetActive(false);
            i_image[1].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("highscore") >= 50)
        {
            grey_image_bg[2].gameObject.SetActive(true);
            temple_bt[2].interactable = true;
            lock_img[2].gameObject.SetActive(false);
            i_image[2].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("highscore") >= 125)
        {
            grey_image_bg[3].gameObject.SetActive(true);
            temple_bt[3].interactable = true;
            lock_img[3].gameObject.SetActive(false);
            i_image[3].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("highscore") >= 200)
        {
            grey_image_bg[4].gameObject.SetActive(true);
            temple_bt[4].interactable = true;
            lock_img[4].gameObject.SetActive(false);
            i_image[4].gameObject.SetActive(true);
        }
    }

    public void storyLine()
    {
        story_page1.gameObject.SetActive(true);
    }

    public void storyPage1Active()
    {
        story_page2.gameObject.SetActive(false);
        story_page1.gameObject.SetActive(true);
    }

    public void storyPage2Active()
    {
        story_page2.gameObject.SetActive(true);
        story_page1.gameObject.SetActive(false);
    }

    public void loadTutorial()
    {
       
        StartCoroutine(DisplayLoadingTutorial("tutorial"));
        Time.timeScale = 1;
    }

    public void loadLevel()
    {
        story_page2.gameObject.SetActive(false);
        story_page1.gameObject.SetActive(false);
        StartCoroutine(DisplayLoading("first_scene"));
        Time.timeScale = 1;
    }
    public void DisplayText(int j)
    {
        // Only unlocked entries fill the popup; j picks the same slot in temple_name_ar and
        // temple_text_disp, so it must be 0 to 4.
        if(temple_bt[j].interactable == true)
        {
            curr_temple_name = temple_name_ar[j];
            temple_name_text.text = curr_temple_name;
            current_txt = temple_text_disp[j];
            temple_tx.text = current_txt;
            temple_tx.gameObject.SetActive(true);
            temple_txt_popup.gameObject.SetActive(true);
        }        

    }

    public void StopDispText()
    {
        temple_txt_popup.gameObject.SetActive(false);
        temple_tx.gameObject.SetActive(false);
    }
        

    public void callMainBack()
    {
        start_source.Play();
        Application.LoadLevel(0);
    }

    public IEnumerator DisplayLoading(string Scene)
    {
        start_source.Stop();
        LoadingScreen.SetActive(true);

        LoadingSlider.value = 0;
        // WaitForSeconds counts scaled time, so this 3-second pause holds the bar at 0 and depends
        // on the callers setting Time.timeScale to 1.
        yield return new WaitForSeconds(3);

        AsyncOperation Async = Application.LoadLevelAsync(Scene);

        // progress runs from 0 toward 1; the loop writes it to the slider every frame until the
        // load completes.
        while (!Async.isDone)
        {
            LoadingSlider.value = Async.progress;
            yield return null;
        }
    }

    /// <summary>
    /// Same flow as DisplayLoading, but with the tutorial's own screen and slider and a 2-second
    /// wait.
    /// </summary>
    public IEnumerator DisplayLoadingTutorial(string Scenee)
    {
        start_source.Stop();
        loading_tutorial.SetActive(true);

        slider_tutorial.value = 0;
        yield return new WaitForSeconds(2);

        AsyncOperation Async = Application.LoadLevelAsync(Scenee);

        while (!Async.isDone)
        {
            slider_tutorial.value = Async.progress;
            yield return null;
        }
    }
}
