/*
 * Draws an integer as a row of digit objects, one per decimal place, each made from a prefab with
 * a material for that digit. Objects are kept in numberTable keyed by place index and reused on
 * later calls. A reused object keeps its first position, but its material, scale and tag are
 * reapplied on every call. Place i sits numberScale.x*10*i to the left of numberPosition, so the
 * units digit is rightmost.
 */
using UnityEngine;
using System.Collections;

public class DynamicNumber : MonoBehaviour {
	
	Vector3 numberPosition;		//数字の位置
	Vector3 numberScale;		//数字の大きさ
	string  numberTag;			//数字のタグ
	
	Hashtable numberTable;		//位ごとのGameObjectを格納
	
	public DynamicNumber(Vector3 position, Vector3 scale, string tag){
		
		//フィールド値に保持
		numberPosition = position;
		numberScale    = scale;
		numberTag      = tag;
			
		numberTable    = new Hashtable();
					
	}
	
	//位置情報のセット
	public void setNumberPosition(Vector3 position){
		numberPosition = position;
	}
	
	//大きさのセット
	public void setNumberScale(Vector3 scale){
		numberScale = scale;
	}
	
	//数字をセットする
	public void dispDynamicNumber(int score){	
		
		//score桁数を算出する
		string scoreStr = score.ToString();
		int numLength = scoreStr.Length;
		
		for (int i = 0; i < numLength; i++){
			//一の位から順に取り出す
			float currentNum = (score%Mathf.Pow(10, i+1))/Mathf.Pow(10, i);
			
			//数字のマテリアルをロードする
			Material numberMaterial = Resources.Load("Materials/DynamicNumber/number"+Mathf.Floor(currentNum).ToString()) as Material;			
			
			//位ごとのGameObjectがあれば再利用する。
			//なければ新たに生成
			GameObject currentNumber = (GameObject)numberTable[i.ToString()];
			
			// A new object is created only for a place not seen before. If the number later has
			// fewer digits, objects for the higher places keep showing their old digits.
			if (currentNumber == null){
				//ベースとするnumber.prefabのロード
				GameObject numberPrefab = Resources.Load("Prefab/number") as GameObject;
				// Example: with scale x 0.367, place 1 sits 3.67 units left of place 0.
				float numberXPosition = numberPosition.x - (numberScale.x*10*i);
				
				//オブジェクトの生成
				currentNumber = Instantiate(numberPrefab, new Vector3(numberXPosition, numberPosition.y, numberPosition.z), Quaternion.Euler(90.0f,180,0)) as GameObject;	
	
				//ハッシュテーブルに格納する
				numberTable.Add(i.ToString(), currentNumber);
			}
			//マテリアルを差し替え
			currentNumber.renderer.material = numberMaterial;
			//スケールを設定
			currentNumber.transform.localScale = numberScale;	
			//タグをセットする
			currentNumber.tag = numberTag;
		}
	}
	
	//ダイナミックに生成した数字を全削除
	public void dynamicNumberAllDestroy(string tag){
		
		//タグでゲームオブジェクトの配列を検索
		if (GameObject.FindGameObjectsWithTag(tag) != null){
			// Destroys every object carrying the tag, including ones this instance did not create.
			GameObject[] gobjList = GameObject.FindGameObjectsWithTag(tag);
			for (int i = 0; i < gobjList.Length; i++){
				Destroy(gobjList[i]);
			}
		}
	}
}
