/*
 * Enemy that slides along its local x axis on an eight-second cycle and ends the game when the
 * Ball touches it.
 */
using UnityEngine;

[System.Serializable]
public class Gunenemy : MonoBehaviour {
	public float shootTime;
	public projectile ballScript;
	public Vector3 origin;
	public int speed;

	// Use this for initialization
	public void Start () {
		ballScript = (projectile)GameObject.Find("Ball").GetComponent("projectile");
		origin = transform.position;
	}
	
	// Update is called once per frame
	public void Update () {
		// Movement stops while the Ball's projectile component reports a menu or pause.
		if (!ballScript.openMenu && !ballScript.pause)
			Shoot();
		if (ballScript.gameOver == true)
			Destroy(gameObject);	
	}
	
	public void OnTriggerEnter(Collider hit) {
		if (hit.collider.gameObject.name == "Ball")
			ballScript.gameOver = true;
	}

	public void Shoot() {
		// For example, at 13.5 s the remainder is 5.5, so the enemy waits at origin until the
		// cycle restarts.
		shootTime = Time.timeSinceLevelLoad % 8;
		if (shootTime <= 5) {
			transform.Translate(speed * Time.deltaTime, 0, 0);
		} else {
			transform.position = origin;
		}
	}
}
