using UnityEngine;

/// <summary>
/// Attaching this script to a camera lets you specify a parent transform whose position will be used as the viewport's top-left and bottom-right corners.
/// The resulting viewport rectangle will then be made available to all UI elements parented under this object to be used in aligning/clipping widgets.
/// This script should typically be attached to either a perspective camera (first person shooter games) or an orthographic camera (sidescroller or strategy games).
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft, bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();

		// With no source camera set, the main camera projects the markers.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right marker gives the rect's y and the height
			// is tl.y - br.y. On a 1000x500 screen, tl (100,400) and br (600,100) give rect (0.1,
			// 0.2, 0.5, 0.6).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			// The ortho size scales with the viewport's height fraction, so fullSize applies at
			// full screen height. fullSize 1 with height 0.6 gives 0.6.
			float size = fullSize * rect.height;

			// Each value is assigned only when it differs.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
