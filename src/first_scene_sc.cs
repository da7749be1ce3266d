/*
 * Drives two unlockable showcase panels from the "highscore" value in PlayerPrefs: one of five
 * places (temple_bt and its images) and one of four people (baba_buttons and its images). Start
 * locks every button and hides its info icon. Opening a panel through panelFun or babaPanel2Start
 * first runs the matching unlock pass, which enables each entry whose score threshold has been
 * reached. Clicking an unlocked entry fills a shared text popup from parallel string arrays
 * indexed by that entry's position. popUp separately picks sprite, animator and text for the place
 * matching the live score read from jump_script.ins.
 */
using UnityEngine;
using UnityEngine.UI;

public class first_scene_sc : MonoBehaviour
{
    public GameObject baba_panel_2;
    public Button baba_mainbutton_2;
    /// <summary>
    /// Index k here pairs with spot_light2, i_img2, unlockText, baba_name_ar and
    /// baba_desc2_text[k], so these arrays must line up; the string arrays hold four entries.
    /// </summary>
    public Button[] baba_buttons;
    public Image[] spot_light2;
    public Image[] i_img2;
    public Text[] unlockText;
    string[] baba_desc2_text= {"He takes you to another world with his melodies and enthusiasm!", 
        "The ever smiling and super knowledgeable! He can simplify almost anything.",
        "The witty mathematician and chef! Know for his charm and humour!", 
        "The smiling athlete can win over everyone!  He is a role model for one & all!"
  };
    public Image baba_decr2;
    string curr2;
    public Text baba2_info;
    public bool ntg;
    public Text temple_name_text;

    /// <summary>
    /// Assigned in Awake so other scripts can reach this instance before any Start runs; a second
    /// instance in the scene would overwrite it.
    /// </summary>
    public static first_scene_sc fsc_ins;

    public AudioSource button_source;

    public Sprite[] temple1;
    public RuntimeAnimatorController[] temple_runtim;
    public Image temple_container;
    public Text temple_name_text2;
    public Image panel_im;
    /// <summary>
    /// Parallel with lock_img, i_image, grey_image_bg, temple1, temple_runtim and the three
    /// five-entry name and text arrays; index i means the same place in each.
    /// </summary>
    public Button[] temple_bt;
    public Image[] lock_img;
    public Image[] i_image;
    public Image[] grey_image_bg;
    public Text temple_tx;
    public Text temple_popup_text;

    public Image temple_txt_popup;

    string current_txt;
    string current_popup_text;
    string current_temple_name;

    string[] temple_name_ar =  {"Gurukul",
"Vishalakshi Mantap",
"Aparna Block",
"Gaushala",
                       "Ganga Kutir",
  };
    string curr_temple_name;

    public Text baba_name_text;
    string current_baba_name;

    string[] baba_name_ar =  {"Acharya  Somdev",
"Acharya Vedant",
"Arvind  Kelkar",
                       "Suresh Pande",
  };

    /// <summary>
    /// Long text shown in the panel by DisplayText, paired with the title-case names in
    /// temple_name_ar.
    /// </summary>
    string[] temple_text_disp={"The Heritage school, founded by Gurudev Sri Sri Ravi Shankar is a dedicated institute for Agamic studies.",
        "This is where all the spiritual enthusiasts come together to attend various courses. "+
        "This beautifully crafted architectural marvel has been conceived and designed by Gurudev Sri Sri Ravi Shankar.",
        "The ashram has several residential blocks for the program participants, with different types of accommodation to suit budget and convenience. "+
        "This accommodation is available for the program participants only.",
        "Taking care of cows is rewarding and lots of fun! The indigenous cows are very affectionate, alert and friendly. "+
        "They demand lots of love and attention, and love to be hugged and patted just like domestic pets!!",
        "It is that place from where everyone comes out with the brightest smile they have ever had. "+
        "Ganga Kutir radiates Love, Joy, Purity and Serenity.",
                       };

   
    /// <summary>
    /// Text used by popUp, paired with the upper-case titles in temple_name; its entries match
    /// temple_text_disp, but the two arrays are read by different methods.
    /// </summary>
    string[] temple_popup = {"The Heritage school, founded by Gurudev Sri Sri Ravi Shankar is a dedicated institute for Agamic studies.",
        "This is where all the spiritual enthusiasts come together to attend various courses. "+
        "This beautifully crafted architectural marvel has been conceived and designed by Gurudev Sri Sri Ravi Shankar.",
        "The ashram has several residential blocks for the program participants, with different types of accommodation to suit budget and convenience. "+
        "This accommodation is available for the program participants only.",
        "Taking care of cows is rewarding and lots of fun! The indigenous cows are very affectionate, alert and friendly. "+
        "They demand lots of love and attention, and love to be hugged and patted just like domestic pets!!",
        "It is that place from where everyone comes out with the brightest smile they have ever had. "+
        "Ganga Kutir radiates Love, Joy, Purity and Serenity.",
                       };

    string[] temple_name = {"GURUKUL",
        "VISHALAKSHI MANTAP",
        "APARNA BLOCK",
        "GAUSHALA",
                       "GANGA KUTIR",
                       };

    // Use this for initialization
    void Awake()
    {
        // Set in Awake rather than Start so the static reference exists before other objects'
        // Start methods run.
        fsc_ins = this;
    }

    void Start()
    {
        baba_decr2.gameObject.SetActive(false);

        // Locks every place button and hides its info icon; i_image is indexed by the same i, so
        // it needs at least as many entries as temple_bt.
        for (int i=0; i<=temple_bt.Length-1; i++)
        {
            temple_bt[i].interactable = false;
            i_image[i].gameObject.SetActive(false);
        }

        temple_txt_popup.gameObject.SetActive(false);
        // spot_light2, unlockText and i_img2 are indexed by j as well, so each must be at least as
        // long as baba_buttons.
        for (int j = 0; j <= baba_buttons.Length - 1; j++)
        {
            baba_buttons[j].interactable = false;
            spot_light2[j].gameObject.SetActive(false);
            unlockText[j].gameObject.SetActive(true);
            i_img2[j].gameObject.SetActive(false);
        }
    }

    //to DISABLE panel and description
    public void mainBack()
    {
        panel_im.gameObject.SetActive(false);
        temple_txt_popup.gameObject.SetActive(false);

    }
    public void panelFun()
    {
        // Runs the unlock pass before showing the panel, so a highscore saved since the last
        // opening is shown at once.
        insidePanel();
        panel_im.gameObject.SetActive(true);

    }
    public void insidePanel()
    {
    
        // Thresholds are cumulative and checked separately: a highscore of 60 passes 2, 20 and 50,
        // unlocking indices 0, 1 and 2, while 125 and 200 stay locked. A missing key reads as 0,
        // which unlocks nothing. Nothing here relocks an entry, so calling this again can only
        // unlock more.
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

    public void popUp()
    {
        // Uses exact equality with the current score, not a threshold: only scores of exactly 2,
        // 20, 50, 125 or 200 change the popup content. Any other score leaves the previous sprite
        // and text in place. These are the same values insidePanel uses to unlock places.
        if (jump_script.ins.score == 2)
        {
            temple_container.sprite = temple1[0];
            current_popup_text = temple_popup[0];
            // Needs an Animator on temple_container; swapping the controller together with the
            // sprite keeps image and animation for the same place.
            temple_container.GetComponent<Animator>().runtimeAnimatorController = temple_runtim[0];
            temple_popup_text.text = current_popup_text;
            current_temple_name = temple_name[0];
            temple_name_text.text = current_temple_name;
        }

        if (jump_script.ins.score == 20)
        {
            temple_container.sprite = temple1[1];
            current_popup_text = temple_popup[1];
            temple_container.GetComponent<Animator>().runtimeAnimatorController = temple_runtim[1];
            temple_popup_text.text = current_popup_text;
            current_temple_name = temple_name[1];
            temple_name_text.text = current_temple_name;
        }

        if (jump_script.ins.score == 50)
        {
            temple_container.sprite = temple1[2];
            current_popup_text = temple_popup[2];
            temple_container.GetComponent<Animator>().runtimeAnimatorController = temple_runtim[2];
            temple_popup_text.text = current_popup_text;
            current_temple_name = temple_name[2];
            temple_name_text.text = current_temple_name;
        }

        if (jump_script.ins.score == 125)
        {
            temple_container.sprite = temple1[3];
            current_popup_text = temple_popup[3];
            temple_container.GetComponent<Animator>().runtimeAnimatorController = temple_runtim[3];
            temple_popup_text.text = current_popup_text;
            current_temple_name = temple_name[3];
            temple_name_text.text = current_temple_name;
        }

        if (jump_script.ins.score == 200)
        {
            temple_container.sprite = temple1[4];
            current_popup_text = temple_popup[4];
            temple_container.GetComponent<Animator>().runtimeAnimatorController = temple_runtim[4];
            temple_popup_text.text = current_popup_text;
            current_temple_name = temple_name[4];
            temple_name_text.text = current_temple_name;
        }

    }





    public void DisplayText(int j)
    {
        // The interactable flag doubles as the unlock state set by insidePanel, so a click on a
        // still-locked index shows nothing. Valid j is 0 to 4, matching the name and text arrays.
        if (temple_bt[j].interactable == true)
        {
            curr_temple_name = temple_name_ar[j];
            temple_name_text2.text = curr_temple_name;

            current_txt = temple_text_disp[j];
            temple_tx.text = current_txt;

            // Both the text and its background popup are turned on here, and StopDispText turns
            // off the same pair.
            temple_tx.gameObject.SetActive(true);
            temple_txt_popup.gameObject.SetActive(true);

        }

    }

    public void StopDispText()
    {
        temple_txt_popup.gameObject.SetActive(false);
        temple_tx.gameObject.SetActive(false);
    }




    public void babaPanel2Start()
    {
        // Unlocks before showing, for the same reason as panelFun.
        babaUnlock2();
        baba_panel_2.gameObject.SetActive(true);
    }
    public void babaPanel2Stop()
    {
        baba_panel_2.gameObject.SetActive(false);
        // Also hides any open description so it does not reappear the next time the panel opens.
        baba_decr2.gameObject.SetActive(false);
    }

    public void babaUnlock2()
    {

        // Same cumulative pattern as insidePanel, with thresholds 7, 14, 32 and 45; a highscore of
        // 20 unlocks indices 0 and 1. Unlocking swaps the unlock label for the info icon and
        // starts the button's and spotlight's Animators, so each button and spotlight needs an
        // Animator component.
        if (PlayerPrefs.GetInt("highscore") >= 7)
        {
            baba_buttons[0].GetComponent<Animator>().enabled = true;
            baba_buttons[0].interactable = true;
            unlockText[0].gameObject.SetActive(false);
            i_img2[0].gameObject.SetActive(true);
            spot_light2[0].gameObject.SetActive(true);
            spot_light2[0].GetComponent<Animator>().enabled = true;
        }

        if (PlayerPrefs.GetInt("highscore") >= 14)
        {
            baba_buttons[1].GetComponent<Animator>().enabled = true;
            baba_buttons[1].interactable = true;
            unlockText[1].gameObject.SetActive(false);
            i_img2[1].gameObject.SetActive(true);
            spot_light2[1].gameObject.SetActive(true);
            spot_light2[1].GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt("highscore") >= 32)
        {
            baba_buttons[2].GetComponent<Animator>().enabled = true;
            baba_buttons[2].interactable = true;
            unlockText[2].gameObject.SetActive(false);
            i_img2[2].gameObject.SetActive(true);
            spot_light2[2].gameObject.SetActive(true);
            spot_light2[2].GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt("highscore") >= 45)
        {
            baba_buttons[3].GetComponent<Animator>().enabled = true;
            baba_buttons[3].interactable = true;
            unlockText[3].gameObject.SetActive(false);
            i_img2[3].gameObject.SetActive(true);
            spot_light2[3].gameObject.SetActive(true);
            spot_light2[3].GetComponent<Animator>().enabled = true;
        }
        
    }


    public void BabaDisplayText2(int k)
    {
        // Ignores locked entries, mirroring DisplayText; k must be 0 to 3 to stay within
        // baba_name_ar and baba_desc2_text.
        if (baba_buttons[k].interactable == true) {
            current_baba_name = baba_name_ar[k];
            baba_name_text.text = current_baba_name;
            baba_decr2.gameObject.SetActive(true);

            curr2 = baba_desc2_text[k];
            baba2_info.text = curr2;
        }

    }
    

    //To disable baba education Description
    public void closeButton2()
    {
        // Hides only the description; baba_panel_2 stays open, unlike babaPanel2Stop.
        baba_decr2.gameObject.SetActive(false);
    }
}
