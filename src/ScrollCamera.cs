/*
 * Pans the camera with one-finger drags and zooms it with two-finger pinches, then keeps its
 * position inside limits that shift with the zoom level. Awake precomputes the span of each limit
 * and the size range. Update runs scroll, clamp and zoom in that order, and currentSize carries
 * the latest zoom from Zooming to the next frame's Boundary.
 */
using UnityEngine;

[System.Serializable]
public class ScrollCamera : MonoBehaviour
{
	public float lMaxX;
	public float rMaxX;
	public float lMinX;
	public float rMinX;
	public float uMaxY;
	public float dMaxY;
	public float uMinY;
	public float dMinY;
	public float maxSize;
	public float minSize;
	float dSize;
	float dLX;
	float dRX;
	float dLY;
	float dRY;
	float currentSize;
	Vector3 curDist;
	Vector3 prevDist;
	float touchDelta = 0;
	float speedTouch0 = 0;
	float speedTouch1 = 0;
	/// <summary>
	/// varianceInDistances offsets the pinch-distance test; minPinchSpeed is the speed, in pixels
	/// per second, that each finger must exceed.
	/// </summary>
	float varianceInDistances = 2;
	float minPinchSpeed = 3;
	float speed = 1;
	public Camera selectedCamera;
	
	public virtual void Awake ()
	{
		this.dLX = this.lMaxX - this.lMinX;
		this.dLY = this.uMaxY - this.uMinY;
		this.dRX = this.rMaxX - this.rMinX;
		this.dRY = this.dMaxY - this.dMinY;
		// maxSize must differ from minSize, since Boundary divides by dSize.
		this.dSize = this.maxSize - this.minSize;
		// Starting zoom until the first pinch stores the camera's real size.
		this.currentSize = 2.5f;
	}
	
	public virtual void Update ()
	{
		Scroll();
		Boundary();
		Zooming();
	}
	
	public virtual void Scroll ()
	{
		if (Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				var delta = Input.GetTouch(0).deltaPosition;
				// Moves opposite to the finger in the camera's local axes, one unit per 100
				// pixels, e.g. a 50-pixel drag right moves it 0.5 left.
				transform.Translate(-delta.x * this.speed / 100f, -delta.y * this.speed / 100f, 0);
			}
	}
	
	public virtual void Boundary ()
	{
		// The X range moves linearly with zoom: lMinX to rMinX at maxSize, lMaxX to rMaxX at
		// minSize; e.g. lMinX -1, lMaxX -3, sizes 2 to 4 and currentSize 3 give a left edge of -2.
		var tempX = Mathf.Clamp(transform.position.x, this.lMinX + this.dLX / this.dSize * (this.maxSize - this.currentSize), this.rMinX + this.dRX / this.dSize * (this.maxSize - this.currentSize));
		var v = transform.position;	
		v.x = tempX;
		transform.position = v;
		// Y runs the other way: dMinY to uMinY at minSize, dMaxY to uMaxY at maxSize.
		var tempY = Mathf.Clamp(transform.position.y, this.dMinY + this.dRY / this.dSize * (this.currentSize - this.minSize), this.uMinY + this.dLY / this.dSize * (this.currentSize - this.minSize));
		var  v2 = transform.position;	
		v2.y = tempY;
		transform.position = v2;
	}
	
	public virtual void Zooming ()
	{
		if (Input.touchCount == 2)
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
				if (Input.GetTouch(1).phase == TouchPhase.Moved)
				{
					this.curDist = Input.GetTouch(0).position - Input.GetTouch(1).position;
					this.prevDist = (Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition) - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition);
					// Change in finger separation since the last frame, negative when the fingers
					// close.
					this.touchDelta = this.curDist.magnitude - this.prevDist.magnitude;
					this.speedTouch0 = Input.GetTouch(0).deltaPosition.magnitude / Input.GetTouch(0).deltaTime;
					this.speedTouch1 = Input.GetTouch(1).deltaPosition.magnitude / Input.GetTouch(1).deltaTime;
					// touchDelta + 2 <= 1 means the fingers closed by at least one pixel, so the
					// size grows; the next test is its complement, so when both fingers are fast
					// enough exactly one branch runs.
					if ((this.touchDelta + this.varianceInDistances <= 1) && (this.speedTouch0 > this.minPinchSpeed) && (this.speedTouch1 > this.minPinchSpeed))
						if (selectedCamera.orthographic)
						{
							// Orthographic size and field of view share the same minSize to
							// maxSize range.
							selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize + 1 * speed, this.minSize, this.maxSize);
							this.currentSize = selectedCamera.orthographicSize;
						}
						else
						{
							selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView + 1 * speed, this.minSize, this.maxSize);
							this.currentSize = selectedCamera.fieldOfView;
						}

					if ((this.touchDelta + this.varianceInDistances > 1) && (this.speedTouch0 > this.minPinchSpeed) && (this.speedTouch1 > this.minPinchSpeed))
						if (selectedCamera.orthographic)
						{
							selectedCamera.orthographicSize = Mathf.Clamp(selectedCamera.orthographicSize - 1 * speed, this.minSize, this.maxSize);
							this.currentSize = selectedCamera.orthographicSize;
						}
						else
						{
							selectedCamera.fieldOfView = Mathf.Clamp(selectedCamera.fieldOfView - 1 * speed, this.minSize, this.maxSize);
							this.currentSize = selectedCamera.fieldOfView;
						}

				}
	}
}
