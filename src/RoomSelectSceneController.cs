/*
 * Builds the room-selection grid when the scene starts. Awake reads the number of cleared stages,
 * and Start uses it: for each page and each slot it instantiates a button prefab, places it in a
 * two-column layout and sets a "stage" sprite on its "img" child. A button past the unlock limit
 * is covered with a lock prefab at the same position; otherwise its BtnRoomMoveController gets a
 * stage number. Awake must run before Start so the unlock test sees the cleared count.
 */
using UnityEngine;

public class RoomSelectSceneController : MonoBehaviour {

	public GameObject ScrolItemGrid1;
	/// <summary>
	/// Cleared-stage count cached in Awake; rooms numbered up to this value plus one are open.
	/// </summary>
	private int tmpClearStageNum;

	private int roomSelectScrolPageNum = 1;

	private int pageViewRoomNum = 10;


	void Awake () {
		//	ステージクリア数取得
		tmpClearStageNum = GameinfoScript.getClearStage();
	}

	void Start () {

		AudioManager.instance.Bgm02.Play();

		/*********** ここから ページビュー(各部屋を選択する画面) *************/
		// 初期表示を記憶するための変数

		int roomSelectNum = 0;
		int tmpNum = 0;

		bool checkClear = false;

		float tate = 1;
		float yoko = 1;

		// 部屋数のプレハブ
		GameObject roomIcon = (GameObject)Resources.Load("Prefabs/RoomSelectScene/OpenButton", typeof(GameObject));

		GameObject roomLock = (GameObject)Resources.Load("Prefabs/RoomSelectScene/ButtounLock", typeof(GameObject));

		GameObject lockTextObj = (GameObject)Resources.Load("Prefabs/RoomSelectScene/CommingSoon", typeof(GameObject));

		// tmpNum offsets room numbers by page, so with 10 rooms per page, page 2 would start at
		// room 11; tate and yoko are declared outside both loops, so the layout keeps advancing
		// from one page to the next.
		for (int i = 1; i <= roomSelectScrolPageNum; i++) {
			if (i >= 2) {
				tmpNum = (i-1) * pageViewRoomNum;
			}
			for (int p = 1; p <= pageViewRoomNum; p++) {
				roomSelectNum = p + tmpNum;
				GameObject obj = (GameObject) Instantiate(roomIcon, this.transform.position, this.transform.rotation);
				// With 3 stages cleared, rooms 1 to 4 pass this test and rooms 5 to 10 get a lock
				// overlay.
				if (roomSelectNum <= tmpClearStageNum + 1) {
					checkClear = true;
				} else {
					checkClear = false;
				}
				// アロケーション初期化
				switch (i) {
					// Only page 1 has a parent assigned, so only its buttons go under
					// ScrolItemGrid1.
					case 1:	// 1ページ目
						obj.transform.parent = ScrolItemGrid1.transform;
						break;
				} // end switch

				// yoko alternates 1, 2, so x is 95 then 345; tate rises at p = 3, 5, 7 and 9, so y
				// steps 0, -120, -240, -360 and -480, giving five rows of two.
				float x = 250 * (yoko - 1) + 95;
				if(yoko < 2){
					yoko++;
				} else {
					yoko = 1;
				}

				if((p / 2 >= 1) && (p % 2 == 1)) {
					tate++;
				}
				float y = -120 * (tate - 1);

				obj.transform.localPosition = new Vector3(x, y, 0f);
				obj.transform.localScale = new Vector3 (1f,1f,1f);

				GameObject img = obj.transform.FindChild("img").gameObject; //Firstオブジェクトからspリファレンスを取得
				UISprite roomTagSprite = (UISprite)img.GetComponent("UISprite"); //Sprite(Script)へ操作するオブジェクトをアタッチ！

				//部屋ナンバー表示
				roomTagSprite.spriteName = "stage" + roomSelectNum.ToString("00");

				//ステージクリア済み or 最新ステージは、 アタッチしているのプレハブ
				if(!checkClear){
					GameObject lockIcon = (GameObject) Instantiate(roomLock, this.transform.position, this.transform.rotation);
					lockIcon.transform.parent = ScrolItemGrid1.transform;
					lockIcon.transform.localPosition = new Vector3(x, y, 0f);
					lockIcon.transform.localScale = new Vector3 (1f,1f,1f);
				} else {
					BtnRoomMoveController checkScript = obj.GetComponent<BtnRoomMoveController>();
					checkScript.stageNum = p;
				}
			} // endのfor
		} // endのfor

			/*********** ここまで ページビュー(各部屋を選択する画面) *************/
		
	}
}
