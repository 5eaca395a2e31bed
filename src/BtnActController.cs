/*
 * Button handlers that load a scene by name, toggle the help panel, open an external URL or pass
 * the current Android activity to an external plugin. Stage scenes are named "Room" plus a
 * three-digit number. Which stages may be entered depends on the cleared stage stored by
 * GameinfoScript, with 10 as the top stage.
 */
using UnityEngine;

public class BtnActController : MonoBehaviour
{
	public GameObject HelpPanel;

	void Start () {
	}
	//ゲーム画面に遷移するときの処理。
	public void gameSceneMove(){
		// The next playable stage is one past the highest cleared; with no save, getClearStage
		// returns 0, which gives stage 1.
		GameinfoScript.challengeStageNum = GameinfoScript.getClearStage() + 1;
		if(GameinfoScript.challengeStageNum > 10){
			GameinfoScript.challengeStageNum = 10;
		}
		// ToString("000") zero-pads, so stage 4 loads "Room004" and stage 10 loads "Room010".
		Application.LoadLevel("Room" + GameinfoScript.challengeStageNum.ToString("000"));
		
	}
	
	//ゲーム画面に遷移するときのオーバーロード（レベルセレクト画面から呼ばれる）
	public void gameSceneMove(int stageNum){
		if(stageNum > 10){
			stageNum = 10;
		}
		// Only stages up to one past the cleared stage open; with clearStage 2, stage 3 loads
		// Room003, while stage 5 goes to TopScene and leaves challengeStageNum unchanged.
		if(stageNum <= GameinfoScript.getClearStage() + 1){
			GameinfoScript.challengeStageNum = stageNum;
			Application.LoadLevel("Room" + stageNum.ToString("000"));
			
		} else {
			Application.LoadLevel("TopScene");
		}
	}
	
	public void roomSelectMove(){
		Application.LoadLevel("RoomSelectScene");
	}
	
	public void hintMove(){
		Application.LoadLevel("HintScene");
	}
	
	public void homeMove(){
		Application.LoadLevel("TopScene");
	}
	
	public void nextStageMove(){
		// Loads whatever challengeStageNum already holds; it is not advanced here.
		int stageNum = GameinfoScript.challengeStageNum;
		
		Application.LoadLevel("Room" + stageNum.ToString("000"));
	}
	
	public void gallerySceneMove(){
		Application.LoadLevel("galleryScene");
	}

	public void moreAppMove(){
		// Both plugin calls fetch the Unity activity from the UnityPlayer Java class and pass it
		// to a static Java method, so they only work in an Android build.
		AndroidJavaClass receiveResultPlugin = new AndroidJavaClass ("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = jc.GetStatic <AndroidJavaObject> ("currentActivity");
		receiveResultPlugin.CallStatic ("show", currentActivity);
	}

	public void showHelp(){
		HelpPanel.SetActive(true);
	}

	
	public void closeHelp(){
		HelpPanel.SetActive(false);
	}

	public void callAppliPromotion(){
		AndroidJavaClass receiveResultPlugin = new AndroidJavaClass ("com.amoad.amoadsdk.unity.WallPlugin");
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = jc.GetStatic <AndroidJavaObject> ("currentActivity");
		receiveResultPlugin.CallStatic ("showWall", currentActivity);
	}

	public void callLine(){
		Application.OpenURL("http://links.example/line");
	}

	public void callTwitter(){
		Application.OpenURL("http://links.example/twitter");
	}
}
