/*
 * Drives the collection screen. At start it reads which of the six stage items are obtained
 * (colkey1 to colkey6) and hides the cover object of each obtained stage. Each frame it casts a
 * ray from the pointer, and only the stage objects of obtained stages act as buttons. A press dims
 * the button, and a release on the same button saves its number to col_stage, sets
 * GameinfoScript's collection flag and loads CollectinDetail, which reads col_stage back.
 */
using UnityEngine;

public class CollectionScript : MonoBehaviour {
	
	/// <summary>
	/// Cover objects for the six stages; a stage's cover is hidden once its item is obtained.
	/// </summary>
	public GameObject loc1;
	public GameObject loc2;
	public GameObject loc3;
	public GameObject loc4;
	public GameObject loc5;
	public GameObject loc6;

	/// <summary>
	/// Copies of the saved colkey values; only the value 1 counts as obtained, and it both hides
	/// the cover and enables that stage's button.
	/// </summary>
	int colkey1 = 0;
	int colkey2 = 0;
	int colkey3 = 0;
	int colkey4 = 0;
	int colkey5 = 0;
	int colkey6 = 0;
	
	/// <summary>
	/// Marks a press that began over the matching stage, so a release navigates only when the press
	/// started on that same button.
	/// </summary>
	bool btn_1;
	bool btn_2;
	bool btn_3;
	bool btn_4;
	bool btn_5;
	bool btn_6;
	RaycastHit hit;
	Ray ray;
	// Use this for initialization
	
	void Start () {
		//プレイヤーが取得しているものを入手
		colkey1 = PlayerPrefs.GetInt("colkey1",0);
		colkey2 = PlayerPrefs.GetInt("colkey2",0);
		colkey3 = PlayerPrefs.GetInt("colkey3",0);
		colkey4 = PlayerPrefs.GetInt("colkey4",0);
		colkey5 = PlayerPrefs.GetInt("colkey5",0);
		colkey6 = PlayerPrefs.GetInt("colkey6",0);

		
		//アイテムを取ったものの表示を消す
		
		if (colkey1 == 1) 
		{
			// SetActiveRecursively also deactivates every child of the cover.
			loc1.SetActiveRecursively(false);
			
		}
		if (colkey2 == 1) {
			loc2.SetActiveRecursively(false);
			
		}
		if (colkey3 == 1) {
			loc3.SetActiveRecursively(false);
			
		}
		if (colkey4 == 1) {
			loc4.SetActiveRecursively(false);
			
		}
		if (colkey5 == 1) {
			loc5.SetActiveRecursively(false);
			
		}
		if (colkey6 == 1) {
			loc6.SetActiveRecursively(false);
			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		//マウスのポインターの位置にRayを飛ばす
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Only the first collider within 100 units counts, and buttons are matched by object name
		// rather than by reference.
		if (Physics.Raycast (ray, out hit, 100)) {

			// A stage object whose item is not obtained gets no dimming or navigation and falls
			// through to the final else, which clears every pending press.
			if (hit.transform.gameObject.name == "stage1" && colkey1 == 1) {
				//マウスのクリックを認識
				if (Input.GetMouseButtonDown(0)) {
					
					//半透明にする
					hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.4f);
					btn_1 = true;
					
				}
				
				if (Input.GetMouseButtonUp(0) && btn_1 == true) {
					//元に戻す
					hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					//シーン遷移を呼び出して
					GameinfoScript.setCollectionflg(true);
					// CollectinDetail treats 0 or a value above 6 as stage 1, so only 1 to 6 are
					// written here.
					PlayerPrefs.SetInt("col_stage", 1);
					Application.LoadLevel("CollectinDetail");
					
					
				}
				
			} else if (hit.transform.gameObject.name == "stage2" && colkey2 == 1) {
					
					//マウスのクリックを認識
					if (Input.GetMouseButtonDown(0)) {
					//半透明にする
					hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.4f);
						btn_2 = true;
						
					}
					
					if (Input.GetMouseButtonUp(0) && btn_2 == true) {
						
						//シーン遷移を呼び出して
						//元に戻す
						hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
						GameinfoScript.setCollectionflg(true);
						// Each branch differs only in its object name, colkey, btn flag and the
						// number saved to col_stage.
						PlayerPrefs.SetInt("col_stage", 2);
						Application.LoadLevel("CollectinDetail");
						
						
					}
					
				} else if (hit.transform.gameObject.name == "stage3" && colkey3 == 1) {
						
						//マウスのクリックを認識
						if (Input.GetMouseButtonDown(0)) {
						//半透明にする
						hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.4f);
							btn_3 = true;
							
						}
					
						if (Input.GetMouseButtonUp(0) && btn_3 == true) {
							
							//シーン遷移を呼び出して
							//元に戻す
							hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
							GameinfoScript.setCollectionflg(true);
							PlayerPrefs.SetInt("col_stage", 3);
							Application.LoadLevel("CollectinDetail");
							
							
						}
						
					} else if (hit.transform.gameObject.name == "stage4" && colkey4 == 1) {
							
							//マウスのクリックを認識
							if (Input.GetMouseButtonDown(0)) {
							
							//半透明にする
							hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.4f);
								btn_4 = true;
								
							}
							
							if (Input.GetMouseButtonUp(0) && btn_4 == true) {
								
								//シーン遷移を呼び出して
								//元に戻す
								hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
								GameinfoScript.setCollectionflg(true);
								PlayerPrefs.SetInt("col_stage", 4);
								Application.LoadLevel("CollectinDetail");
								
								
							}
							
						} else if (hit.transform.gameObject.name == "stage5" && colkey5 == 1) {
								
								//マウスのクリックを認識
								if (Input.GetMouseButtonDown(0)) {
								//半透明にする
								hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.4f);
									btn_5 = true;
									
								}
								
								if (Input.GetMouseButtonUp(0) && btn_5 == true) {
									
									//シーン遷移を呼び出して
									//元に戻す
									hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
									GameinfoScript.setCollectionflg(true);
									PlayerPrefs.SetInt("col_stage", 5);
									Application.LoadLevel("CollectinDetail");
									
									
								}
					
					} else if (hit.transform.gameObject.name == "stage6" && colkey6 == 1) {
								
								//マウスのクリックを認識
								if (Input.GetMouseButtonDown(0)) {
								//半透明にする
								hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.4f);
									btn_6 = true;
									
								}
								
								if (Input.GetMouseButtonUp(0) && btn_6 == true) {
									
									//シーン遷移を呼び出して
									//元に戻す
									hit.transform.gameObject.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
									GameinfoScript.setCollectionflg(true);
									PlayerPrefs.SetInt("col_stage", 6);
									Application.LoadLevel("CollectinDetail");
									
									
								}
					
					} else {
									// Hovering anything other than an obtained stage cancels all
									// six presses. When the ray hits nothing, the flags keep their
									// values, so a release can still navigate after returning to
									// the same button.
									btn_1 = false;
									btn_2 = false;
									btn_3 = false;
									btn_4 = false;
									btn_5 = false;
									btn_6 = false;
				
			}
			
			
		}
		
		
		// Any release, over a button or not, restores full opacity on all six stage objects, which
		// GameObject.Find locates by name. For example, pressing stage2 dims it, dragging onto
		// stage5 clears the flags, and the release only restores the colors without loading a
		// scene.
		if (Input.GetMouseButtonUp(0)) {
				//半透明にしたボタンを見えるようにする
				//自分の過去押していた情報を消す
				
				GameObject.Find ("stage1").gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				GameObject.Find ("stage2").gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				GameObject.Find ("stage3").gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				GameObject.Find ("stage4").gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				GameObject.Find ("stage5").gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				GameObject.Find ("stage6").gameObject.renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
				
			}
	}
}
