/*
 * Tilts this object toward the mouse. The cursor's offset from the screen centre is normalised to
 * −1..1 per axis, smoothed, and applied on top of the starting rotation as up to 5° of yaw and 3°
 * of pitch.
 */
using UnityEngine;

public class TiltWindow : MonoBehaviour
{
	public Vector2 range = new Vector2(5f, 3f);

	Transform mTrans;
	Quaternion mStart;
	Vector2 mRot = Vector2.zero;

	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}

	void Update ()
	{
		Vector3 mp = Input.mousePosition;

		float halfWidth  = Screen.width  * 0.5f;
		float halfHeight = Screen.height * 0.5f;

		float x = Mathf.Clamp((mp.x - halfWidth)  / halfWidth,  -1f, 1f);
		float y = Mathf.Clamp((mp.y - halfHeight) / halfHeight, -1f, 1f);
		// The lerp factor of 5 × delta makes the tilt trail the cursor instead of snapping to it.
		mRot = Vector2.Lerp(mRot, new Vector2(x, y), Time.deltaTime * 5f);

		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * range.y, mRot.x * range.x, 0f);
	}
}
