/*
 * Opens a share link when a press lands on the object named line or the one named twitter, with a
 * ray from the pointer cast each frame up to 100 units. It acts on the press itself and keeps no
 * texture or flag state.
 */
using UnityEngine;

public class line_twi : MonoBehaviour {
	
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, 100.0f)) {
			if (hit.transform.gameObject.name == "line") { 		
				if(Input.GetMouseButtonDown(0)){
					Application.OpenURL("http://share.example/line");
				}
			}
			else if (hit.transform.gameObject.name == "twitter"){				
				if(Input.GetMouseButtonDown(0)){
					Application.OpenURL("http://share.example/twitter");
				}
			}
		}	
	}
}
