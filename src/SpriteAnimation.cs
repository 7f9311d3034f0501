/*
 * Plays a flipbook from a grid of tiles by shifting and scaling the material's main texture each
 * frame, looping once all uvAnimationTileX by uvAnimationTileY frames have shown.
 */
using UnityEngine;

[System.Serializable]
public class SpriteAnimation : MonoBehaviour
{
	public int uvAnimationTileX;
	public int uvAnimationTileY;
	public float framesPerSecond;
	public float startTime;
	
	public virtual void Start ()
	{
		this.startTime = Time.time;
	}
	
	public virtual void Update ()
	{
		var index = (int)((Time.time - this.startTime) * this.framesPerSecond);
		index = index % (this.uvAnimationTileX * this.uvAnimationTileY);
		var size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
		var uIndex = index % this.uvAnimationTileX;
		var vIndex = index / this.uvAnimationTileX;
		// Rows count from the top: in a 4 by 2 grid, frame 5 has size 0.25 by 0.5, column 1, row 1
		// and offset (0.25, 0).
		var offset = new Vector2(uIndex * size.x, 1f - size.y - vIndex * size.y);
		renderer.material.SetTextureOffset("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex", size);
	}
}
