/*
 * Opens and closes the credits panel by swapping the animator controller that drives it.
 * CreditButton assigns the down controller, resets the text's position and size, and writes the
 * credits text. panel_up only swaps back to the up controller and leaves the text unchanged.
 */
using UnityEngine;

public class credits_popup : MonoBehaviour { // used for credits and to see who coded what!

	/// <summary>
	/// Controllers assigned in the inspector; whichever is set on the panel's Animator decides its
	/// animation.
	/// </summary>
	public RuntimeAnimatorController up;
	public RuntimeAnimatorController down;
public GameObject credits_panel;
	public UnityEngine.UI.Text names;


	public void CreditButton(){	// It moves from bottom to top
		credits_panel.gameObject.GetComponent<Animator> ().runtimeAnimatorController=down;
		// The y position goes back to 0 on every open, so the text starts from the same place each
		// time.
		names.rectTransform.position = new Vector2 (names.transform.position.x,0);
		// The box size is fixed here rather than measured from the text.
		names.rectTransform.sizeDelta = new Vector2 (700,1360);
		// Headings use rich-text bold tags, which show as bold only when the Text component has
		// rich text enabled.
		names.text = "\nWith Love and Guru Seva. We love you Guruji! In each aspect of the game, we see You and how you bless every moment of our lives.This game is inspiring by how Your message of Love Moves the World.\n\nJordan P Ellis Ji, Harmony Circle Teacher, Director, Bright Path Programs, whose courage, commitment, intelligence and love moves our world \n\n<b>Music and Sound:</b>\nSam Redfield Ji, International Harmony Circle teacher, singer and composer\nAlex Morrow, SSPT, Harmony Circle, Festival music\nChris Holloway, for the awesome music production\nT. Bennett, International Sitar player, for his music and love and wisdom\nRobin T, keyboardist and singer of Echo Parade, for his music and creativity\nMorgan Keller, Voiceover and Enthusiasm\nCasey Lane, Music, Northwind Studios\n\n<b>Game Concept and Design:</b>\nTaylor Quinn Hart\nJamie Brooks \n\n<b>Coding:</b>\nDrew Kellan Porter\n\n<b>Artwork:</b>\nRiley S Dawson\nAvery Stone, Artist and friend\nFlags on World Map by Harper Lowe's Maps\nCollage of World Flags derived from the work of flagcollection.example\n\n<b>For your unconditional support and amazing enthusiasm:</b>\nParker T, for your Inspiration and Bhakti\nLogan Price\nCameron Reid\nSkyler Ward\nReese Carter\nQuinn Foster\nRowan\nEmerson Blake, for encouraging us\nSage, for teaching us how to fly. :)\n\n<b>All Harmony Circle Devotees, who supported us with their love, inspiration and selfless service.</b>";
	}

	public void panel_up(){	// It moves from Top to bottom
		credits_panel.gameObject.GetComponent<Animator> ().runtimeAnimatorController=up;
	}
}
