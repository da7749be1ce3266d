using UnityEngine;
using System.Collections;

public class color_change : MonoBehaviour {  // This script is used to change the background colors accordingly

	public Color currentColor_bottom;
	public Color next_color_bottom;
	public Color[] bgcolor_bottom;
	
	/// <summary>
	/// A fade takes 5 / 0.02 = 250 steps of 0.02 s, about 5 seconds.
	/// </summary>
	private float duration = 5f;
	private float smoothness = 0.02f;
	
	public  SpriteRenderer sRender;

	public int ar_count;

	void Start(){
		sRender = GetComponent<SpriteRenderer> ();	
		ar_count=0;
		currentColor_bottom = bgcolor_bottom[0];
		sRender.material.SetColor ("_Color", currentColor_bottom);
	}

	public void Pr(){	// to change color of  trees, walls from lower left to upper right

		// bgcolor_bottom needs at least 10 entries: index 9 is read before the counter wraps to 0,
		// and the next call reads index 1.
		ar_count++;
		next_color_bottom = bgcolor_bottom [ar_count];
		if (ar_count >= 9) {
			ar_count = 0;
		}
		// A fade still running ends here, so its own StopCoroutine can't end the new one.
		StopCoroutine ("LerpColor");
		StartCoroutine ("LerpColor");

	}
		// to change the color slowly from one color to another (not directly)
    IEnumerator LerpColor()
    {
        float progress = 0;
        float increment = smoothness / duration;
		// The start colour is captured once, so every step lerps between fixed ends.
		Color temp_bottom = currentColor_bottom;
       
        while (progress < 1)
        {
			currentColor_bottom = Color.Lerp  (temp_bottom, next_color_bottom, progress);
            progress += increment;
			sRender.material.SetColor ("_Color", currentColor_bottom);
            yield return new WaitForSeconds(smoothness);
        }

        StopCoroutine("LerpColor");

        yield return true;
    }

}
