/*
 * Moves a spiked ball around four waypoints in a loop and ends the level when it touches the
 * object named Ball. It reads the Ball's projectile flags, stopping while the pause dialog or the
 * menu is open and destroying itself once the game is over.
 */
using UnityEngine;

[System.Serializable]
public class spikeenemy : MonoBehaviour
{
	
	public projectile ballScript;
	public GameObject[] wayPoints;
	public int wayPointIndex;
	
	//initialize waypoints
	public virtual void Start () {

		// Waypoints1 to Waypoints4 under the spawned container fill slots 0 to 3, so wayPoints
		// needs at least four entries.
		ballScript = (projectile)GameObject.Find("Ball").GetComponent("projectile");
		
		for(int i = 0; i <= 3; i++)
			wayPoints[i] = GameObject.Find("SpikeWaypointContainer(Clone)/Waypoints" + (i+1));
	}
	
	//end game when hit ball
	public virtual void OnTriggerEnter(Collider hit){
		if(hit.gameObject.name == "Ball"){
			 ballScript.gameOver = true;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(!ballScript.openMenu && !ballScript.pause)
			Waypoints();
		
		if(ballScript.gameOver) //destroy the game object when the game is over
			Destroy(this.gameObject);
	}
	
	//moving the spikeball along the way point
	public virtual void Waypoints(){
		// Moves 2 units per second; the Vector2 distance ignores z, and within 1 unit the index
		// advances, wrapping from 3 back to 0.
		transform.position = Vector3.MoveTowards(transform.position, wayPoints[wayPointIndex].transform.position, 2 * Time.deltaTime);
		
		if(Vector2.Distance(transform.position, wayPoints[wayPointIndex].transform.position) < 1){
			wayPointIndex = wayPointIndex+1;
			if(wayPointIndex > 3)
				wayPointIndex = 0;
		}
	}
}
