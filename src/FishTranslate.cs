using UnityEngine;

[System.Serializable]
public class FishTranslate : MonoBehaviour {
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
		if (Mathf.Round(Time.timeSinceLevelLoad % 8) != 0) {
			transform.Translate(displacement * Time.deltaTime, 0, 0);
		} else {
			transform.position = objPosition;
		}
	}
}
