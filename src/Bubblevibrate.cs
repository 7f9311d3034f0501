/*
 * Bobs the object vertically between min and max at one unit per second, reversing direction at
 * each bound.
 */
using UnityEngine;

[System.Serializable]
public class Bubblevibrate : MonoBehaviour {
	public int down;
	public float max;
	public float min;

	public void Update () {
		Vibrate();
	}

	public void Vibrate() {
		if (transform.position.y >= max)
			down = 1;
		else if (transform.position.y <= min)
		    down = -1;
		transform.position = new Vector3(transform.position.x, transform.position.y - down * Time.deltaTime, transform.position.z);
	}
}
