/*
 * Static store for score, stage and three flags, reached through getter and setter pairs. Static
 * fields keep their values across scene loads, and nothing here resets them. Each field holds zero
 * or false until it is set. gamefeatIphone is a public string used as a media ID.
 */
using UnityEngine;

public class GameinfoScript : MonoBehaviour {
	public static string gamefeatIphone = "YOUR_GAMEFEAT_MEDIA_ID";
	
	private static int score;
	private static int stage;
	private static bool lifeflg;
	private static bool colflg;
	private static bool AidFlg;

	public static bool  getAidFlg(){
			return AidFlg;
	}

	public static void setAidFlg(bool disaAid){
		AidFlg=disaAid;
	}

	public static void setScore(int scorecount){
			score = scorecount;
	}
	
	public static int getScore(){
			return score;
	}
	
	public static void setStage(int Stagenum){
			stage = Stagenum;
	}
	
	public static int getStage(){
			return stage;
	}
	
	public static void setLifeflg(bool Lifeflg){
			lifeflg = Lifeflg;
	}
	
	public static bool getLifeflg(){
			return lifeflg;
	}
	
	public static void setCollectionflg(bool Colflg){
			colflg = Colflg;
	}
	
	public static bool getCollectionflg(){
			return colflg;
	}
}
