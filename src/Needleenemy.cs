/*
 * Makes a needle hazard blink on a six-second cycle and ends the game when the object named Ball
 * enters its trigger. It reads the pause and menu flags from Ball's projectile component and
 * destroys itself once gameOver is set.
 */
using UnityEngine;

[System.Serializable]
public class Needleenemy : MonoBehaviour
{
	public float onTime;
	public projectile ballScript;
	
	public virtual void Start ()
	{
		this.ballScript = (projectile)GameObject.Find("Ball").GetComponent("projectile");
	}
	
	public virtual void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.name == "Ball")
			this.ballScript.gameOver = true;
	}
	
	public virtual void Update ()
	{
		// While paused or a menu is open the blink state is frozen, but the clock keeps running,
		// so on resume it jumps to the current phase.
		if (!this.ballScript.openMenu && !this.ballScript.pause)
			NeedleOn();

		if (this.ballScript.gameOver)
			Object.Destroy(gameObject);
	}
	
	public virtual void NeedleOn ()
	{
		// Visible and solid for the first three seconds of each six, e.g. 7.5 s gives 1.5, so on;
		// 10 s gives 4, so off.
		this.onTime = Time.timeSinceLevelLoad % 6;
		if (this.onTime >= 3)
		{
			renderer.enabled = false;
			collider.enabled = false;
		}
		else
		{
			renderer.enabled = true;
			collider.enabled = true;
		}
	}
}
