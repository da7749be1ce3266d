/*
 * Moves the object left every frame by a step scaled by speed and the smoothed frame time.
 */
using UnityEngine;

public class MoveObject : MonoBehaviour {
 
	private Vector3 startMarker;
	private Vector3 endMarker ;
	public float speed;
	private float journeyLength;    

    void Update()
    {
        
			Application.targetFrameRate = 60;
			startMarker = transform.position;
			endMarker = transform.position + Vector3.left * Time.smoothDeltaTime * speed;
			// Vector3.Lerp clamps its third argument to 0..1, so any speed of 1 or more takes the
			// full step.
			transform.position = Vector3.Lerp(startMarker, endMarker,speed );

		
    }
}
