using UnityEngine;

/// <summary>
/// Simple script that sets an orthographic camera's viewport to match the screen's bounds,
/// making it possible for full-screen backgrounds to display without lens distortion.
/// </summary>
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint( topLeft.position );
			Vector3 br = sourceCamera.WorldToScreenPoint( bottomRight.position );

			// Viewport rect in 0..1 screen units from the two corners. Example: tl.y 600 and br.y
			// 200 on an 800-high screen give y 0.25 and height 0.5, so size is fullSize times 0.5.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
