/*
 * Casts a ray from the mouse through uiCamera to drive the Title and Retry buttons. Pressing over
 * a button swaps in its "on" texture and arms btn_f. Releasing over either button while armed
 * loads that button's scene. Any release disarms the flag and restores both "off" textures.
 */
using UnityEngine;

public class UIButtonAction : MonoBehaviour
{
    public Camera uiCamera;

	public Texture onTextureTitle;
	public Texture offTextureTitle;
	public Texture onTextureRetry;
	public Texture offTextureRetry;
	public Texture unitImg;

	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	GameObject titleBtn;
	GameObject retryBtn;

	/// <summary>
	/// Set when a press starts over a button; it stops a release over a button from firing after
	/// the press began elsewhere.
	/// </summary>
	bool btn_f = false;

    void Start()
    {
		titleBtn = gameObject.transform.FindChild("TitleButton").gameObject;
		titleBtn.renderer.material.mainTexture = offTextureTitle;
		
		retryBtn = gameObject.transform.FindChild("RetryButton").gameObject;
		retryBtn.renderer.material.mainTexture = offTextureRetry;
    }

    void Update()
    {			
        ray = uiCamera.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit, 100))
        {
            if (hit.transform.gameObject.name == "TitleButton") {    
				if (Input.GetMouseButtonDown(0) ){
					titleBtn.renderer.material.mainTexture = onTextureTitle;
					btn_f = true;
				}
				
				// The flag need not come from this same button, so pressing Title and releasing
				// over Retry also loads "Play".
				if (Input.GetMouseButtonUp(0) && btn_f) {
					Application.LoadLevel("Title");
				}
			}	

            if (hit.transform.gameObject.name == "RetryButton") {
				if (Input.GetMouseButtonDown(0) ){
					retryBtn.renderer.material.mainTexture = onTextureRetry;
					btn_f = true;
				}
				
				if (Input.GetMouseButtonUp(0) && btn_f) {
					Application.LoadLevel("Play");
				}
			}

		}

		// This runs after the hit checks, so a scene load requested on the same release is already
		// queued before the reset.
		if(Input.GetMouseButtonUp(0)){
			btn_f = false;
			titleBtn.renderer.material.mainTexture = offTextureTitle;
			retryBtn.renderer.material.mainTexture = offTextureRetry;	}
	}
}
