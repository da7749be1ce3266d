using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Demo scene: every animation starts from Start, so it plays once when the object is enabled.
/// </summary>
public class UIExampleCS : MonoBehaviour {

	public RectTransform button;	// create a button via Unity's UI system, then drag it into this text box

	// Use this for initialization
	void Start () {
		Debug.Log("For better examples unzip the 4.6_Examples folder!");
		
		// Every tween below reads the button, so setup stops here without one.
		if(button==null){
			Debug.LogError("Button not assigned! Create a new button via Hierarchy->Create->UI->Button. Then assign it to the button variable");
			return;
		}

		// move a button around
		LeanTween.value( button.gameObject, button.anchoredPosition, new Vector2(200f,100f), 1f).setOnUpdate(
			delegate(Vector2 val) {
				button.anchoredPosition = val;
			}
		);
		
		// volume that would be associated with an audio clip
		LeanTween.value( gameObject, 1f, 0.5f, 1.0f).setOnUpdate( 
			delegate(float volume){
				Debug.Log("volume:"+volume);	
			}
		);
		
		// moves your object up 1 unit using a typed delegate
		LeanTween.value( gameObject, gameObject.transform.position, gameObject.transform.position + new Vector3(0,1f,0), 1f).setOnUpdate(
			delegate(Vector3 val) {
				gameObject.transform.position = val;
			}
		);

		// change color over time!
		LeanTween.value( gameObject, Color.red, Color.green, 1f).setOnUpdate(
			delegate(Color val){
				// The Image is looked up on every update, so the button must carry one.
				Image img = (Image) button.gameObject.GetComponent(typeof(Image));
				img.color = val;
			}
		);

		// animate a game object using the transform
		LeanTween.move(button, new Vector3(200f,-100f,0f), 1f).setDelay(1f);	// 1f is the time in seconds it takes to complete the animation
		LeanTween.rotateAround(button, Vector3.forward, 90f, 1f).setDelay(2f);
		LeanTween.scale(button, button.transform.localScale*2f, 1f).setDelay(3f);
		LeanTween.rotateAround(button, Vector3.forward, -90f, 1f).setDelay(4f).setEase( LeanTweenType.easeInOutElastic );	// your object can rotate, scale etc
		
	}
}
