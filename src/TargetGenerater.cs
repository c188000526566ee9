/*
 * Spawns a row of targets from a prefab when the scene starts. Each target is placed one step
 * further right. Each gets a random character texture, and its number is stored on the Target
 * component.
 */
using UnityEngine;

public class TargetGenerater : MonoBehaviour {
	public GameObject	targetPref;
	private int charaIndex;
	private Vector3 currentPosition = new Vector3(342f, -291f, -1f);
	private float	intervalX = 134.0f;
	/// <summary>
	/// Number of targets created in Start.
	/// </summary>
	private int		initTarget = 30;

	void Start()
	{
		for(int i = 0 ; i < initTarget; i++){
			createTarget();
		}
	}
	
	void createTarget(){
		// The position is advanced before spawning, so the first target lands at x = 342 + 134 =
		// 476, not 342.
		currentPosition.x += intervalX;
		
		GameObject obj = Instantiate(targetPref,currentPosition,Quaternion.identity) as GameObject;
		
		obj.renderer.material.mainTexture = getTexture();
		// getTexture must run first, because it sets charaIndex, which becomes the target number
		// here.
		obj.GetComponent<Target> ().targetNo = charaIndex;
	}
	
	private Texture getTexture(){
		Texture tex;
		
		//レベル２
		if(GameLevel.gameLevel == 2)
		{
			// The integer Random.Range excludes its upper bound, so this picks 1 to 5.
			charaIndex = Random.Range (1, 6);
			
			tex = Resources.Load("Textures/CharaA/teki" + charaIndex) as Texture;
		}
		else
		{
			charaIndex = Random.Range (1, 6);
			
			tex = Resources.Load("Textures/CharaA/teki" + charaIndex) as Texture;
		}
		
		return tex;
	}
	
	private void nextTargetPosition( GameObject obj ){
		currentPosition.x += intervalX;
		obj.transform.position = currentPosition;
		obj.transform.localRotation = Quaternion.Euler(new Vector3(0f,0f,0f));
	}
}
