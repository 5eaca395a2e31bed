/*
 * Static game state shared across scenes: the highest cleared stage and the help-shown flag
 * persist in PlayerPrefs. challengeStageNum, recentClearStage, reloadFlg and AidFlg live only in
 * memory for the running session.
 */
using UnityEngine;

public class GameinfoScript : MonoBehaviour {

	public static string gamefeatIphone = "YOUR_GAMEFEAT_APP_ID";

	private static bool AidFlg;

	//限界クリアステージ
	private static int clearStage;

	//後半直近でクリアしたステージ番号
	private static int recentClearStage = 1;

	private static int photoGetNo;

	public static int challengeStageNum;

	private static int helpShowFlg;

	public static bool reloadFlg;

	void Start () {

	}


	public static int getAhelpShowFlg(){
		// Defaults to 0 when the key was never written; sethelpShowFlg always writes 1, whatever
		// its argument.
		helpShowFlg = PlayerPrefs.GetInt("helpShowFlg" ,0);
		
		return helpShowFlg;
	}
	
	public static void sethelpShowFlg(bool helpShow){
		PlayerPrefs.SetInt("helpShowFlg" , 1);
	}

	//Appli Aidフラグの設定取得
	public static void setAidFlg(bool disaAid){
		AidFlg = disaAid;
	}

	public static bool getAidFlg(){
		return AidFlg;
	}

	public static void setClearStage(int stageNum){
		PlayerPrefs.SetInt("clearStage" , stageNum);
	}

	public static int getClearStage(){
		return PlayerPrefs.GetInt("clearStage");
	}

	public static int getRecentClearStage(){
		return recentClearStage;
	}

	public static void setRecentClearStage(int stageNo){
		recentClearStage = stageNo;
	}

    //念の為全部削除
    public static void deleteAllPlayerPrefs() {
        Debug.Log("deleteAllPlayerPrefs completed!");
        // Wipes every PlayerPrefs key, so getClearStage returns 0 again and the next gameSceneMove
        // starts at stage 1.
        PlayerPrefs.DeleteAll();
    }

	//ゲーム用データ設定
	public static void setAllPlayerPrefs() {
	}

}
