/*
 * Laser that blinks on a six-second cycle and ends the game if the Ball enters it while it is
 * active.
 */
using UnityEngine;

[System.Serializable]
public class Laserenemy : MonoBehaviour {
	public float laserTime;
	public projectile ballScript;
	
	// Use this for initialization
	public void Start () {
		ballScript = (projectile)GameObject.Find("Ball").GetComponent("projectile");
	}
	
	// Update is called once per frame
	public void Update () {
		// For example, at 10 s the remainder is 4, so the laser is visible and collides.
		laserTime = Time.timeSinceLevelLoad % 6;
		if (laserTime <= 3) {
			gameObject.renderer.enabled = false;
			gameObject.collider.enabled = false;
		} else {
			gameObject.renderer.enabled = true;
			gameObject.collider.enabled = true;
		}
		
		// The object is removed as soon as gameOver is set, whatever the laser's phase.
		if (ballScript.gameOver == true)
			Destroy(gameObject);	
	}
	
	public void OnTriggerEnter(Collider hit) {
		if (hit.collider.gameObject.name == "Ball")
			ballScript.gameOver = true;
	}
}
