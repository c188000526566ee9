/*
 * Shows one of two images for the stage saved under col_stage, page 1 being before and page 2
 * being after. Plus and minus buttons move between the pages, wrapping around, and a back button
 * returns to CollectionScene.
 */
using UnityEngine;

public class buttonManageCollection : MonoBehaviour {

	RaycastHit hit;
	Ray ray;
	int thisPage = 1;
	public GameObject Clothes;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//マウスのポインターの位置にRayを飛ばす
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		//マウスのクリックを認識
		if (Input.GetMouseButtonDown(0)) {
			if (Physics.Raycast (ray, out hit, 100)) {
					
					GameObject slotHit = hit.transform.gameObject;				
					if (slotHit.name.Equals("purasuButton")) { 
						
						// The page wraps both ways: 2 plus one gives 1, and 1 minus one gives 2.
						thisPage++;
						if (thisPage > 2) {
							thisPage = 1;
						}
						
					}
					else if (slotHit.name.Equals("minasuButton")) { 
						thisPage--;
						if (thisPage < 1) {
							thisPage = 2;
						}
						
					}
					else if (slotHit.name.Equals("backButton")) { 
						
						Application.LoadLevel("CollectionScene");	
					}
				}
			
				// Runs on every press, even when the ray hits nothing, so the texture for the
				// current page is loaded again each time. With col_stage 4 on page 2, the path is
				// after4.
				int Stagenum = PlayerPrefs.GetInt("col_stage", 0);
				
				if (thisPage == 1) {
					Clothes.renderer.material.mainTexture = Resources.Load ("Textures/CollectionImage/before" + Stagenum.ToString ()) as Texture;
				} else if (thisPage == 2) {
					Clothes.renderer.material.mainTexture = Resources.Load ("Textures/CollectionImage/after" + Stagenum.ToString ()) as Texture;
				} else {
					Clothes.renderer.material.mainTexture = Resources.Load ("Textures/CollectionImage/before" + Stagenum.ToString ()) as Texture;
				}
			
		}
	}
}
