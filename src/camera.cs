/*
 * Sets the attached camera's aspect ratio to 0.66 on Awake.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Awake ()
	{
		base.camera.aspect = 0.66f;
	}
}
