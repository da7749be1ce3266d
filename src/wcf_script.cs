/*
 * Drives an information popup. Each button index selects one of five rich-text entries, sets the
 * text box's height and vertical position for that entry, and swaps the panel's animator
 * controller. panel_up assigns the other controller. Two more methods open social-media share
 * pages outside the app. The static ins field exposes the instance to other scripts once Awake has
 * run.
 */
using UnityEngine;
using UnityEngine.UI;

public class wcf_script : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake; if several instances exist, the last one to wake is kept.
    /// </summary>
    public static wcf_script ins;
    /// <summary>
    /// Two controllers for the panel's Animator: panel_up assigns up, and wcfDisplayText assigns
    /// down.
    /// </summary>
    public RuntimeAnimatorController down,up;
    public GameObject popUp_panel;
    public Text data;
    /// <summary>
    /// Indexed in step with data_array, so button k shows entry k; both arrays need at least k + 1
    /// entries.
    /// </summary>
    public Button[] wcf_b;
    /// <summary>
    /// Holds the entry shown most recently.
    /// </summary>
    private string curr;
    /// <summary>
    /// Five entries marked up with bold tags, which render as bold when the Text has rich text
    /// turned on. Index 3 is by far the longest, which is why its box is set tallest.
    /// </summary>
    private string[] data_array= new string[] { "\n“The purpose of World Culture Festival is to give the world a message that the WHOLE WORLD is ONE FAMILY.\n\nWe can all co-exist with our differences.\n\nIt’s an opportunity for religious leaders, businessmen, politicians to come together and renew their vision for the welfare of society.\nCare for our environment. We care for the rivers, mountains, trees, plants and the environment.\nEncourage traditional musicians and dancers from every country on this world platform.\n\nGive a message that good people on the planet are present. They are dynamic, active.\n They care for the planet. They care for life.\n\nThis message we need to bring to the world loud and clear.”\n\n - Sri Sri",
        "\nThe World Culture Festival 2016 (WCF) is a celebration of The Art of Living’s 35 years of service, humanity, spirituality and human values.\n\nThe festival will celebrate the diversity in cultures from across the world while simultaneously highlighting our unity as a human family."
        , "\n<b>Venue:</b> Grounds opposite Mayur Vihar Phase 1 Metro Station, New Delhi, India.\n\n<b>Event Dates:</b> 11 - 13 March 2016\n\nDay 1: 5 pm IST onwards\nDay 2: 10 am IST onwards\nDay 3: 10 am IST onwards\n\nJoin the 2016 World Culture Festival Celebrations!\n\nFor any queries write to info@organizer.example",
        "\nThe World Culture Festival will be a 3-day event that will extend beyond cultural celebrations and will also play host to an inter-faith meet, the Global Leadership Forum, keynote speeches and much more. \n\n<b>Event Dates:</b> 11 - 13 March 2016 \n\n<b>11 March - Friday 5 pm IST</b>\n-Inauguration of the world culture festival\n-Cultural celebrations\n-Keynote speeches\n-Meditation\n\n<b>12 March - Saturday 10 am IST</b>\n-10 am - 1:30 pm IST\nGlobal Leadership Forum\n-5 pm onwards IST\nInterfaith-meet\nCultural celebrations\nKeynote speeches\nMeditation\n\n<b>13 March - Sunday 10 am IST</b>\n-10 am - 1:30 pm IST\nGlobal Leadership Forum\n-5 pm IST onwards\nValedictory function\nCultural celebrations\nKeynote speeches\nMeditation\n\n<b>Global Leadership Forum</b>\nThe Art of Living and the World Forum of Ethics in Business will co-host the Global Leadership Forum at the Kempinski Ambience Hotel on 12th and 13th March, 2016. The Global Leadership Forum will explore leadership strategies that can be better adapted to meet the needs of our current globalizing and interconnected geopolitical and socio-economic landscape under themed discussion panels.\n\nContact us:\nGLF Helpline - +91 5550100000\nSupport - delegates@forum.example\n\n\n<b>Themes of the Global Leadership Forum</b>\nProminent leaders from a range of specialized backgrounds will examine the dilemmas of leadership and collaboratively interact on how they can balance the following dichotomies in today's world in order to meet current humanitarian issues:\n\n<b>Humane and Digital</b>\nThe more active and demanding a business environment is the more important are the values of team cohesion, trust and the human factor. How can virtual teams cherish these values and foster a sense of communal corporation when they in some cases, can never see or meet each other?\n\n<b>Current and Far Sighted</b>\nRapidly changing technology is compelling businesses to anticipate trends and megatrends like never before. This theme investigates how leaders are able to connect to their knowledge and intuition to think big, adapt to global market trends and act with skillful alacrity.\n\n<b>Global and National</b>\nWith thriving multinationals, global trade and instant informational and cultural exchange via media and technology, how can we assume that the need for national identification is addressed while the notion of global citizenship is nurtured?\n\n<b>Dynamic and Peaceful</b>\nFind out how leaders can achieve the balance between outer dynamism and inner peace for successful leadership action. How can individual peace become the basis for societal peace and how can personal dynamism lead to sustainable nation building?\n\n<b>Ethical and Profitable</b>\nIt is believed that maximizing profits usually means compromising ethics. However, this myth is debunked by inspirational renowned leaders who lay ethics and human values as the foundation for successful and sustainable businesses.\n\n<b>Steady and Adaptive</b>\nTop leaders shares their trade secrets on how they manage to be perseverant, calm and focused in actualizing their goals while also being agile, innovative and flexible to implement novel strategies and challenge traditional business models.\n\n<b>Schedule of GLF</b>\n\n<b>12th March 2016</b>\n\n<b>10-11:15:</b> Inaugural Addresses\n<b>11:15-11:30:</b> Networking Break\n<b>11:30-13:00:</b> Deep Dive Session: Current and Far Sighted;Global and National; Humane and Digital\n<b>13:00-14:30:</b> Lunch and Networking\n<b>14:30-15:30:</b> Meditation and Rejuvenation\n<b>15:45:</b> Proceed to the venue of the World Culture Festival\n<b>16:30:</b> Arrival at venue and seating\n<b>17:00-20:00:</b> World Culture Festival celebrations\n\n\n<b>13th March 2016</b>\n\n<b>10-11:15:</b> Inaugural Addresses\n<b>11:15-11:30:</b> Networking Break\n<b>11:30-13:00:</b> Deep Dive Session: Ethical and Profitable;\nSteady and Adaptive; Dynamic and Peaceful\n<b>13:00-14:30:</b> Lunch and Networking\n<b>14:30-15:30:</b> Meditation and Rejuvenation\n<b>15:45:</b> Proceed to the venue of the World Culture Festival\n<b>16:30:</b> Arrival at venue and seating\n<b>17:00-20:00:</b> World Culture Festival celebrations",
        "\nFor any general queries write to: info@organizer.example\n\nFor any travel related queries write to: support@travel-agency.example\n\nFor any queries regarding cultural performance:\n\nInternational Performers: intlperformances@festival.example\n\nNational Performers: natlperformances@festival.example\n\nWCF Symphony: music@festival.example\n\nFor any social media related queries: socialmedia@organizer.example "};
    void Awake()
    {
        ins = this;
    }
    public void panel_up()
    {
        popUp_panel.gameObject.GetComponent <Animator>().runtimeAnimatorController = up;
    }
    /// <summary>
    /// If button k is not interactable, the text and layout stay as they were, but the down
    /// controller is still assigned.
    /// </summary>
    public void wcfDisplayText(int k)
    {
        // A k outside 0 to 4 throws, from data_array if not already from wcf_b.
        if (wcf_b[k].interactable) {
            curr = data_array [k];
            data.text = curr;
            // Each entry gets a fixed 700-wide box with its own height while keeping the current
            // x. For example, k = 1 gives 700 × 273 at world y 0, while k = 3 gives 700 × 3066 at
            // y −1358.
            if (k == 0) {
                    data.rectTransform.position = new Vector2 (data.transform.position.x, 0);
                    data.rectTransform.sizeDelta = new Vector2 (700, 611);
                }
                if (k == 1) {
                    data.rectTransform.position = new Vector2 (data.transform.position.x, 0);
                    data.rectTransform.sizeDelta = new Vector2 (700, 273);
                }
                if (k == 2) {
                    data.rectTransform.position = new Vector2 (data.transform.position.x, 0);
                    data.rectTransform.sizeDelta = new Vector2 (700, 368);
                }
                if (k == 3) {
                    data.rectTransform.position = new Vector2 (data.transform.position.x, -1358);
                    data.rectTransform.sizeDelta = new Vector2 (700, 3066);
                }
                if (k == 4) {
                    data.rectTransform.position = new Vector2 (data.transform.position.x, 0);
                    data.rectTransform.sizeDelta = new Vector2 (700, 503);
                }
        }
        // Runs whether or not the button was interactable.
        popUp_panel.gameObject.GetComponent <Animator>().runtimeAnimatorController = down;
    }
    /// <summary>
    /// Opens a Facebook share dialog for a fixed page through Application.OpenURL.
    /// </summary>
    public void faceBook(){
        Application.OpenURL("http://www.facebook.com/sharer/sharer.php?s=100&p[url]=http://share.example/socialmediashare/quantumleap/fbwcf.php");
    }
    /// <summary>
    /// Opens Twitter's share page with a fixed, URL-encoded message.
    /// </summary>
    public void twitter(){
        Application.OpenURL ("https://twitter.com/share?text=Come%20down%20on%2011th-13th%20March%20for%20the%20grand%20mega%20event%20World%20Culture%20Festival%20in%20Delhi.%20http://goo.gl/pk7GNq%20%23wcf2016");
    }
}
