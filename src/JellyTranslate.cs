/*
 * Drifts the object up and left at displacement units per second on each axis, snapping back to
 * its start each cycle.
 */
using UnityEngine;

[System.Serializable]
public class JellyTranslate : MonoBehaviour {
	public Vector3 objPosition;
	public int displacement;

	// Use this for initialization
	public void Start () {
	    objPosition = transform.position;
	}
	
	// Update is called once per frame
	public void Update () {
		Moving();
	}

	public void Moving () {
		// Round gives 0 only while the remainder is under about half a second, so the reset holds
		// from roughly 12.0 to 12.5 s.
		if (Mathf.Round(Time.timeSinceLevelLoad % 6) != 0) {
			transform.position = new Vector3(transform.position.x - displacement * Time.deltaTime, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y + displacement * Time.deltaTime, transform.position.z);
		} else {
			transform.position = objPosition;
		}
	}
}
