/*
 * Drives the bat. While moveFlag is set, a press on BgStage starts a drag, and the bat follows the
 * pointer. Rightward movement builds up powerSum and chargeTime, and any other movement resets
 * both. On entering a startCube, the bat locks, tells Player to start the hit, snaps to the x of
 * HitterPosition and sends MoveObject a force and a vertical value through StartMove. endMove
 * fades the bat out and loads Result.
 */
using UnityEngine;
using System;
using System.Collections;

public class Hitter : MonoBehaviour {

	private bool       moveFlag;		
	private Vector3    screenPoint;
	private Vector3    position;
	private Vector3    hitterPosition;
	private float      powerSum;
	private float      chargeTime; 
	
	private float      gapY;
	private float      Attack;
	private Ray        ray;
	private RaycastHit hit;	
	private GameObject player;
	private GameObject moveObject;
	Hashtable          table = new Hashtable();
	
	// Use this for initialization
	void Start () {
		moveFlag = true;
		moveObject    = GameObject.Find("MoveObject");
		hitterPosition = GameObject.Find("HitterPosition").gameObject.transform.position;
		player         = GameObject.Find("Player").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if(moveFlag){
			
			if (Input.GetMouseButtonDown(0)){
				ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// A charge starts only when the press ray hits the object named BgStage within 110
				// units; the press point becomes the baseline for later deltas.
				if (Physics.Raycast(ray, out hit, 110) && hit.collider.gameObject.name.Equals("BgStage")){
					powerSum = 0;
					chargeTime = 0;
					MousePositionController.setInitPosition(Input.mousePosition);
				}
			}
						
			if(Input.GetMouseButton(0)){	
				// The bat follows the pointer in world space but keeps its own z depth.
				screenPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				position.Set(screenPoint.x, screenPoint.y, transform.position.z);
				this.transform.position = position;
				
				// getDeltaPosition also moves the baseline forward, so this is the movement since
				// the previous read, usually the last frame.
				Vector3 deltaPosition = MousePositionController.getDeltaPosition(Input.mousePosition);
				
				powerSum  += deltaPosition.x;
				
				// Only unbroken rightward motion builds power. A frame with zero or leftward x
				// clears both totals, so holding the pointer still also resets the charge.
				if (deltaPosition.x > 0){
					chargeTime += Time.deltaTime;
				}else{
					chargeTime = 0;
					powerSum  = 0;
				}
			}
			
			if(Input.GetMouseButtonUp(0)){
				powerSum  = 0;
				chargeTime = 0;
			}
		}
	}
	
	//ヒッター消える
	public void endMove(){
		
		// Fades alpha from 1 to 0 over 0.3 s through UpdateHandler. At the same time it starts a
		// 1.5 s wait that ends in loading Result.
		iTween.ValueTo(gameObject, iTween.Hash("from",1, "to", 0, "time", 0.3f, "onupdate","UpdateHandler"));
		StartCoroutine(nextScene(1.5f));
	}
	
	
	void UpdateHandler(float value){
		
		gameObject.renderer.material.color = 
		new Color(gameObject.renderer.material.color.r,
		          gameObject.renderer.material.color.g,
		          gameObject.renderer.material.color.b,
		          value);
		
	}
	
	IEnumerator nextScene(float second){
		yield return new WaitForSeconds(second);
		Application.LoadLevel("Result");
	}


	
	void OnTriggerEnter(Collider collision){
		// This read takes the pointer movement since the last delta read, and its y is used as the
		// vertical value sent to MoveController.
		Vector3 deltaPosition = MousePositionController.getDeltaPosition(Input.mousePosition);

		if (transform.localScale.x > 0 && collision.gameObject.tag.Equals("startCube")){
			
			moveFlag = false;//連打で画面に表示されているヒッターを移動されないようにする
			Destroy(collision.gameObject);	//入射口を消す
			transform.gameObject.renderer.enabled = true;
			player.SendMessage("hitStart");
			
			this.transform.position = new Vector3(hitterPosition.x, transform.position.y, transform.position.z);
			
			
			gapY = deltaPosition.y*0.045f;
			
			powerSum = Math.Abs(powerSum);
			// A longer charge weakens the hit. Example: powerSum 40 with chargeTime 0.25 gives 40
			// * 0.75 = 30 and a force of 1.5. A charge of one second or more gives zero or less,
			// which is raised to 0.1.
			Attack = powerSum * (1-chargeTime);
			
			
			if(Attack <= 0){
				Attack = 0.1f;
			}
			
			// force becomes the duration of the speed tween in MoveController.StartMove.
			// Hashtable.Add throws if the key already exists, so this table accepts these keys
			// only once.
			table.Add("force", Attack/20);
			table.Add("vectorY", deltaPosition.y);
			moveObject.SendMessage("StartMove", table);		
		}
	}
}
