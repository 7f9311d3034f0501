using UnityEngine;

[System.Serializable]
public class Endscene : MonoBehaviour {
	public float speed;
	public GameObject bgMove;

	// Use this for initialization
	public void Start () {
		camera.aspect = .66f;
	}

	// Update is called once per frame
	public void Update () {
		if (Time.timeSinceLevelLoad > 3) {
			bgMove.transform.position = new Vector3(bgMove.transform.position.x, bgMove.transform.position.y + speed * Time.deltaTime, bgMove.transform.position.z);
		}

		if (Time.timeSinceLevelLoad >= 20)
			Application.LoadLevel("MainMenu");
	}
}
