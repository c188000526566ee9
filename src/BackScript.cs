/*
 * Makes this object a button back to the Title scene: a press while the pointer ray hits the
 * object named back dims this object to 40% alpha, and a release over it restores the color and
 * loads Title.
 */
using UnityEngine;

public class BackScript : MonoBehaviour {
	RaycastHit hit;
	Ray ray;
	bool btn_f;

	// Update is called once per frame
	void Update () {
		//マウスのポインターの位置にRayを飛ばす
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, 100)) {
			//タグが自分のものなら反応させる
			if (hit.transform.gameObject.name == "back") {
				//マウスのクリックを認識
				if (Input.GetMouseButtonDown (0)) {
					//半透明にする
					this.gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 0.4f);
					btn_f = true;
				}
			
				if (Input.GetMouseButtonUp (0) && btn_f == true) {
					this.gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
					Application.LoadLevel("Title");
				}
			}
			else
			{
				// Moving the pointer onto another collider cancels the press, so releasing there
				// does not load Title.
				btn_f = false;
			}
		}
		
	}
}
