/*
 * Hands a room-select button's stageNum to the BtnActController on the same GameObject, which
 * loads that stage or TopScene, then raises GameinfoScript.reloadFlg.
 */
using UnityEngine;

public class BtnRoomMoveController : MonoBehaviour {
	
	public int stageNum;

	void roomSelectAction(){
		BtnActController btnActController = gameObject.GetComponent<BtnActController>();
		btnActController.gameSceneMove(stageNum);
		
		GameinfoScript.reloadFlg = true;
	}
}
