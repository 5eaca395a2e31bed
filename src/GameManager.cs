/*
 * Runs one escape-room stage from shared state. baseAwake sets the starting layout and caches
 * sprites, colliders and button managers, and baseStart then shows the stage number and fades out
 * the loading cover. Play moves between eight room views, with views one to six linked in a ring
 * by the footer arrows, and into a zoom panel. The zoom panel's back button is rewired to carry
 * the zoom type and slot number, so the exit can undo exactly what the zoom showed. Picked-up
 * items fill six inventory slots tracked by bItemGetFlg1 to bItemGetFlg6, a four-dial lock
 * together with a stored preference opens the refrigerator, and reaching the exit with bEscapeFlg
 * set records progress and loads the clear scene.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// None of the methods here is named Awake, Start or Update, so Unity calls none of them by itself;
/// other code has to call baseAwake before baseStart and before any click handler, because every
/// later method uses the references that baseAwake caches.
/// </summary>
public class GameManager : MonoBehaviour {
	/// <summary>
	/// Set true by itemChoiceOn when Item1 is selected, and set back to false when Item1's zoom
	/// closes in baseZoomEndClick; both changes go through setDoorOpenFlg.
	/// </summary>
	protected bool bDoorOpenFlg; //扉是常時NGのフラグ
	/// <summary>
	/// baseClearClick does nothing while this is false; only setEscapeFlg changes it.
	/// </summary>
	protected bool bEscapeFlg; //脱出玄関が解放されているかフラグ
	/// <summary>
	/// These six flags mark inventory slots 1 to 6 as occupied, not which item sits in them:
	/// itemGetNo sets the first false one, chkItemGetJudge only reads them, and costItemIcon clears
	/// one so that a later pickup can reuse the slot.
	/// </summary>
	protected bool bItemGetFlg1; //アイテム取得フラグ1
	protected bool bItemGetFlg2; //アイテム取得フラグ2
	protected bool bItemGetFlg3; //アイテム取得フラグ3
	protected bool bItemGetFlg4; //アイテム取得フラグ4
	protected bool bItemGetFlg5; //アイテム取得フラグ5
	protected bool bItemGetFlg6; //アイテム取得フラグ6
	/// <summary>
	/// Cleared by charTextReset and commentBaseCler; nothing in this class sets it true.
	/// </summary>
	protected bool bCommentFlg; //キャラコメントチェンフラグ
	protected int iDoorClick; //飾り玄関開けたか判定（0：否、1：是）
	protected int clockHour; //カウントダウン時計・現在の時の値
	protected int clockMinute; //カウントダウン時計・現在の分の値
	protected DateTime clockNowDt; //カウントダウン時計・現在の日時
	protected int clockSecretNumber;
	protected string strClockHour; //カウントダウン時計・現在の時の表示文字
	protected string strClockMinute; //カウントダウン時計・現在の分の表示文字
	protected string strClockTime; //カウントダウン時計・現在の秒の表示文字
	/// <summary>
	/// Being static, this value and clockActInstance are shared by every GameManager instance
	/// rather than held per stage object.
	/// </summary>
	public static int clockInstances = 0; //カウントダウン時計「一回だけスタート」用処理（0：まだ、1：スタート済み）
	public static GameManager clockActInstance = null; //カウントダウン時計「一回だけスタート」用処理

	//ここからパーツ取得
	public GameObject goFooterBtnLeft;
	protected BoxCollider bcFooterBtnLeft;
	protected GameButtonManager gbmFooterBtnLeft;
	protected GameObject goFooterBtnLeftImg;
	protected UISprite uisFooterBtnLeftImg;
	public GameObject goFooterBtnRight;
	protected BoxCollider bcFooterBtnRight;
	protected GameButtonManager gbmFooterBtnRight;
	protected GameObject goFooterBtnRightImg;
	protected UISprite uisFooterBtnRightImg;
	public GameObject goFooterZmOutBtn;
	protected BoxCollider bcFooterZmOutBtn;
	protected GameButtonManager gbmFooterZmOutBtn;
	public GameObject gofloor01;
	public GameObject gofloor02;
	public GameObject gofloor03;
	public GameObject gofloor04;
	public GameObject gofloor05;
	public GameObject gofloor06;
	public GameObject gofloor07;
	public GameObject gofloor08;
	public GameObject goItemChoiceBg1;
	public GameObject goItemChoiceBg2;
	public GameObject goItemChoiceBg3;
	public GameObject goItemChoiceBg4;
	public GameObject goItemChoiceBg5;
	public GameObject goItemChoiceBg6;
	public GameObject goPanelView1;
	public GameObject goPanelView2;
	public GameObject goPanelView3;
	public GameObject goPanelView4;
	public GameObject goPanelView5;
	public GameObject goPanelView6;
	public GameObject goPanelView7;
	public GameObject goPanelView8;
	public GameObject goPanelZoom;
	public GameObject goStageNoImg;
	protected UISprite uisStageNoImg;
	public GameObject goOnLoadBg;
	private UIWidget uiwOnLoadBg;
	public GameObject goOnLoadText;
	private UIWidget uiwOnLoadText;
	public GameObject goFlashBg;
	//アイテムアイコン取得関係
	protected int iItemGetMax = 6; //アイテムカウンタ
	/// <summary>
	/// Applied with every slot position in itemIconPosition, so a picked-up icon always ends at
	/// unit scale whatever scale its object had in the room.
	/// </summary>
	protected Vector3 v3IconScale = new Vector3(1f, 1f, 0); //アイテムアイコンの表示時直したスケール値
	/// <summary>
	/// All six slot positions share y 535.6 and step roughly 100 units in x from left to right;
	/// itemIconPosition picks one of them by slot number, so slot 1 is the leftmost icon.
	/// </summary>
	protected Vector3 v3IconPosition1 = new Vector3(-255.5f, 535.6f, 0); //アイテムアイコンの位置1（左端から1番目）
	protected Vector3 v3IconPosition2 = new Vector3(-153.3f, 535.6f, 0); //アイテムアイコンの位置2（左端から2番目）
	protected Vector3 v3IconPosition3 = new Vector3(-53.8f, 535.6f, 0); //アイテムアイコンの位置3（左端から3番目）
	protected Vector3 v3IconPosition4 = new Vector3(48.3f, 535.6f, 0); //アイテムアイコンの位置4（左端から4番目）
	protected Vector3 v3IconPosition5 = new Vector3(150.5f, 535.6f, 0); //アイテムアイコンの位置5（左端から5番目）
	protected Vector3 v3IconPosition6 = new Vector3(252.6f, 535.6f, 0); //アイテムアイコンの位置6（左端から6番目）
	/// <summary>
	/// Set true in itemGet when the item moves from the room to the inventory; the other item
	/// numbers follow the same pattern.
	/// </summary>
	protected bool item1GetFlg; //アイテム取得フラグ（取得済みでゲームには存在しない表示をするフラグ）
	/// <summary>
	/// Set by itemChoiceOn and cleared for all six items by both baseZoomEndClick and
	/// baseZoomEndItemGet, so at most the last selection survives until a zoom ends.
	/// </summary>
	protected bool itemChoiceItem1Flg; //アイテム取得フラグ（選択済み）
	protected GameObject item1Obj; //アイテム1（表示する物理オブジェクト名）
	protected GameObject item1IconObj; //アイテム1のアイコン（表示するアイコンのオブジェクト名）
	/// <summary>
	/// Filled by GetComponent only inside itemGet, so itemChoiceOn and the Item cases of
	/// baseZoomEndClick expect that item to have been picked up first; before that the reference is
	/// still null.
	/// </summary>
	protected GameButtonManager item1IconGbm; //アイテム1のアイコンのボタン管理オブジェクト名
	protected bool item2GetFlg; //アイテム取得フラグ（取得済みでゲームには存在しない表示をするフラグ）
	protected bool itemChoiceItem2Flg; //アイテム取得フラグ（選択済み）
	protected GameObject item2Obj; //アイテム2（表示する物理オブジェクト名）
	protected GameObject item2IconObj; //アイテム2のアイコン（表示するアイコンのオブジェクト名）
	protected GameButtonManager item2IconGbm; //アイテム2のアイコンのボタン管理オブジェクト名
	protected bool item3GetFlg; //アイテム取得フラグ（取得済みでゲームには存在しない表示をするフラグ）
	protected bool itemChoiceItem3Flg; //アイテム取得フラグ（選択済み）
	protected GameObject item3Obj; //アイテム3（表示する物理オブジェクト名）
	protected GameObject item3IconObj; //アイテム3のアイコン（表示するアイコンのオブジェクト名）
	protected GameButtonManager item3IconGbm; //アイテム3のアイコンのボタン管理オブジェクト名
	protected bool item4GetFlg; //アイテム取得フラグ（取得済みでゲームには存在しない表示をするフラグ）
	protected bool itemChoiceItem4Flg; //アイテム取得フラグ（選択済み）
	protected GameObject item4Obj; //アイテム4（表示する物理オブジェクト名）
	protected GameObject item4IconObj; //アイテム4のアイコン（表示するアイコンのオブジェクト名）
	protected GameButtonManager item4IconGbm; //アイテム4のアイコンのボタン管理オブジェクト名
	protected bool item5GetFlg; //アイテム取得フラグ（取得済みでゲームには存在しない表示をするフラグ）
	protected bool itemChoiceItem5Flg; //アイテム取得フラグ（選択済み）
	protected GameObject item5Obj; //アイテム5（表示する物理オブジェクト名）
	protected GameObject item5IconObj; //アイテム5のアイコン（表示するアイコンのオブジェクト名）
	protected GameButtonManager item5IconGbm; //アイテム5のアイコンのボタン管理オブジェクト名
	protected bool item6GetFlg; //アイテム取得フラグ（取得済みでゲームには存在しない表示をするフラグ）
	protected bool itemChoiceItem6Flg; //アイテム取得フラグ（選択済み）
	protected GameObject item6Obj; //アイテム6（表示する物理オブジェクト名）
	protected GameObject item6IconObj; //アイテム6のアイコン（表示するアイコンのオブジェクト名）
	protected GameButtonManager item6IconGbm; //アイテム6のアイコンのボタン管理オブジェクト名
	/// <summary>
	/// Starts at 1 to match the layout set in baseAwake; baseFooterViewChangeClick updates it, and
	/// both zoom-exit methods read it to decide which view and floor to bring back.
	/// </summary>
	protected int panelViewNumber = 1;
	public GameObject goTheaten01;
	public GameObject goTheaten02;
	public GameObject goDoorBase;
	public GameObject goTouch01;
	public GameObject goTouch02;
	public GameObject goTouch03;
	public GameObject goTouch04;
	public GameObject goTouch05;
	public GameObject goTouch06;
	public GameObject goTouch07;
	public GameObject goTouch08;
	public GameObject goTouch09;
	public GameObject goTouch10;
	public GameObject goUmbrella;
	public GameObject goCarpet;
	public GameObject goLadder;
	public GameObject goLid;
	public GameObject goPlate;
	public GameObject goStoreRoom;
	public GameObject goDool;
	public GameObject goScop;
	public GameObject Refrigerator;
	public GameObject goSkullTouch;
	public GameObject goZmBg2;
	public GameObject goZmRefrigeratorNumber;
	public GameObject goZmRefrigeraror;
	public GameObject goZmDoll;
	public GameObject goZmMonooki;
	public GameObject goZmSkull;
	public GameObject goZmLockDisp1;
	/// <summary>
	/// Current digit of dial 1; inputLockPanel keeps it between 0 and iLockPanelMaxNum, and like
	/// the other dials it starts at the int default of 0.
	/// </summary>
	protected int iLockPanelInput1;
	public GameObject goZmLockDisp2;
	protected int iLockPanelInput2;
	public GameObject goZmLockDisp3;
	protected int iLockPanelInput3;
	public GameObject goZmLockDisp4;
	protected int iLockPanelInput4;
	protected UISprite uisgoZmLockDisp1;
	protected UISprite uisgoZmLockDisp2;
	protected UISprite uisgoZmLockDisp3;
	protected UISprite uisgoZmLockDisp4;
	public GameObject goZmPhoto;
	public GameObject goZmDrawer;
	public GameObject goZmCabinet;
	/// <summary>
	/// Dials wrap between 0 and this value in both directions, so with 9 each dial cycles through
	/// ten digits.
	/// </summary>
	protected int iLockPanelMaxNum = 9; //鍵番号の入力最大値
	/// <summary>
	/// Set true when baseZoomStartClick opens the zoom panel and false in both zoom-exit methods.
	/// </summary>
	protected bool bIsZoom; //何か拡大してるかフラグ
	/// <summary>
	/// Set true only in openRefrigerator; once true, a later RefrigeratorNumber zoom shows the
	/// opened interior instead of the dial panel.
	/// </summary>
	protected bool bIsRefrigeratorOpen; //冷蔵庫を拡大で開いてるかフラグ
	/// <summary>
	/// Each zoom object here is hidden by the matching Item case of baseZoomEndClick.
	/// </summary>
	protected GameObject goZmItem1;
	protected GameObject goZmItem2;
	protected GameObject goZmItem3;
	protected GameObject goZmItem4;
	protected GameObject goZmItem5;
	protected GameObject goZmItem6;
	//キャラコメント用
	public GameObject goText1;
	public GameObject goText2;
	public GameObject goBg1_fukidashi1;
	public GameObject goBg1_fukidashi2;
	public GameObject goBg1_fukidashi3;
	public GameObject goBg2_fukidashi1;
	public GameObject goBg2_fukidashi2;
	public GameObject goBg3_fukidashi1;
	public GameObject goBg4_fukidashi1;
	public GameObject goBg4_fukidashi2;
	public GameObject goBg4_fukidashi2_2;
	public GameObject goBg4_fukidashi3;
	public GameObject goBg5_fukidashi1;
	public GameObject goBg6_fukidashi1;
	public GameObject goBg7_fukidashi1;
	public GameObject goBg7_fukidashi2;
	public GameObject goBg8_fukidashi1;
	public GameObject goStage4_fukidashi8;
	public GameObject goItem_Photo_fukidashi;
	public GameObject goCharaAll;
	public GameObject goCharaSmall;
	public GameObject goFace1;
	protected UISpriteAnimation uisaFace1;
	public GameObject goFace2;
	public GameObject goFace3;
	public GameObject goFace4;
	//アニー通常立ち絵用
	public GameObject goCharaLarge;
	public GameObject goFaceLarge1;
	protected UISpriteAnimation uisaFaceLarge1;
	public GameObject goFaceLarge2;
	public GameObject goFaceLarge3;
	public GameObject goFaceLarge4;
	public GameObject goFaceLarge5;
	public GameObject goIconPhoto;
	public GameObject goPhotoIni;

	/// <summary>
	/// Besides caching components, this resets the layout to view 1 and floor 1, with the zoom
	/// panel and every slot highlight hidden; the two audio calls start the subtitle track and the
	/// stage music immediately.
	/// </summary>
	protected void baseAwake() {
		AudioManager.instance.Subtitle.Play();
		AudioManager.instance.Bgm02.Play();
		goPanelView1.SetActive(true);
		goPanelView2.SetActive(false);
		goPanelView3.SetActive(false);
		goPanelView4.SetActive(false);
		goPanelView5.SetActive(false);
		goPanelView6.SetActive(false);
		goPanelView7.SetActive(false);
		goPanelView8.SetActive(false);
		goPanelZoom.SetActive(false);
		gofloor01.SetActive(true);
		gofloor02.SetActive(false);
		gofloor03.SetActive(false);
		gofloor04.SetActive(false);
		gofloor05.SetActive(false);
		gofloor06.SetActive(false);
		gofloor07.SetActive(false);
		gofloor08.SetActive(false);
		goItemChoiceBg1.SetActive(false);
		goItemChoiceBg2.SetActive(false);
		goItemChoiceBg3.SetActive(false);
		goItemChoiceBg4.SetActive(false);
		goItemChoiceBg5.SetActive(false);
		goItemChoiceBg6.SetActive(false);
		//フレーム子オブジェクトのイメージ取得
		goFooterBtnLeftImg = goFooterBtnLeft.transform.FindChild("Img").gameObject;
		goFooterBtnRightImg = goFooterBtnRight.transform.FindChild("Img").gameObject;
		uisStageNoImg = goStageNoImg.GetComponent<UISprite>();
		uisFooterBtnLeftImg = goFooterBtnLeftImg.GetComponent<UISprite>();
		uisFooterBtnRightImg = goFooterBtnRightImg.GetComponent<UISprite>();
		uisgoZmLockDisp1 = goZmLockDisp1.GetComponent<UISprite>();
		uisgoZmLockDisp2 = goZmLockDisp2.GetComponent<UISprite>();
		uisgoZmLockDisp3 = goZmLockDisp3.GetComponent<UISprite>();
		uisgoZmLockDisp4 = goZmLockDisp4.GetComponent<UISprite>();

		// The footer buttons are later reconfigured through these managers by writing functionName
		// and arguments, which is how one arrow object serves every view.
		gbmFooterBtnLeft = goFooterBtnLeft.GetComponent<GameButtonManager>();
		gbmFooterBtnRight = goFooterBtnRight.GetComponent<GameButtonManager>();
		gbmFooterZmOutBtn = goFooterZmOutBtn.GetComponent<GameButtonManager>();
		bcFooterBtnLeft = goFooterBtnLeft.GetComponent<BoxCollider>();
		bcFooterBtnRight = goFooterBtnRight.GetComponent<BoxCollider>();
		bcFooterZmOutBtn = goFooterZmOutBtn.GetComponent<BoxCollider>();
		uisaFace1 = goFace1.GetComponent<UISpriteAnimation>();
		uisaFaceLarge1 = goFaceLarge1.GetComponent<UISpriteAnimation>();
	}
	/// <summary>
	/// Uses uisStageNoImg cached in baseAwake. The stage sprite name pads to two digits: stage 3
	/// gives stage_03, stage 12 gives stage_12, and stage 100 gives stage_100.
	/// </summary>
	protected void baseStart() {
		int iStageNo = GameinfoScript.challengeStageNum;
		uisStageNoImg.spriteName = "stage_" + iStageNo.ToString("00");
		// StartCoroutine runs the coroutine at once up to its first yield, so both cover widgets
		// already have full alpha when they are activated on the next lines.
		StartCoroutine ("loadBgAlphaChange");
		goOnLoadBg.SetActive (true);
		goOnLoadText.SetActive (true);
	}

	/// <summary>
	/// Lowers alpha by a fixed 0.002 every frame rather than by elapsed time, so going from 1.0 to
	/// below zero takes about 500 frames, and the real duration depends on frame rate; only the
	/// background object is deactivated at the end.
	/// </summary>
	private IEnumerator loadBgAlphaChange(){
		// Reload is turned off when the fade begins; nothing in this coroutine turns it back on.
		GameinfoScript.reloadFlg = false; //リロード無効
		float LoadBgAlphavalue = 1.0f;
		uiwOnLoadBg = goOnLoadBg.GetComponent<UIWidget> ();
		uiwOnLoadText = goOnLoadText.GetComponent<UIWidget> ();
		uiwOnLoadBg.color = new Color (1f, 1f, 1f, 1.0f);
		uiwOnLoadText.color = new Color (1f, 1f, 1f, 1.0f);
		double waited = 0;
		// The test runs before the subtraction, so the final pass writes a slightly negative alpha
		// before the loop exits.
		while (LoadBgAlphavalue >= 0) {
			// 経過時間を加算
			waited += Time.deltaTime;
			LoadBgAlphavalue -= 0.002f;
			uiwOnLoadBg.color = new Color (1f, 1f, 1f, LoadBgAlphavalue);
			uiwOnLoadText.color = new Color (1f, 1f, 1f, LoadBgAlphavalue);
			// Yielding 0 waits exactly one frame, which is what ties the fade speed to the frame
			// count.
			yield return 0;
		}
		goOnLoadBg.SetActive (false);
	}
	private void loadBgClear(){
		goOnLoadBg.SetActive (false);
	}
	//脅かし発生関数
	private void threatenPoint(){
		// With int bounds Random.Range leaves out the upper bound, so this draws 1 to 99 and only
		// 50 passes the test, a chance of about 1 in 99 on each view change.
		if (UnityEngine.Random.Range(1, 100) % 50 == 0) {
			//脅かし
			if(UnityEngine.Random.Range(1, 10) % 3 == 0) {
				AudioManager.instance.Face.Play();
				StartCoroutine ("threatenPointScreen");
				// The coroutine has already set full alpha on its first pass, so the overlay shows
				// fully opaque as soon as it is activated.
				goTheaten01.SetActive(true);
			} else if(UnityEngine.Random.Range(1, 10) % 3 == 1) {
				StartCoroutine (WaitForIt ());
			} else {
				AudioManager.instance.Nigasanai.Play();
			}
		}
	}
	/// <summary>
	/// Same per-frame fade as the loading cover but twice as fast, about 250 frames from opaque to
	/// hidden, after which the overlay is deactivated so a later scare starts it fresh.
	/// </summary>
	private IEnumerator threatenPointScreen(){
		GameinfoScript.reloadFlg = false; //リロード無効
		float LoadBgAlphavalue = 1.0f;
		// UISprite is assigned to a UIWidget variable, so only the color shared by all widgets is
		// set here.
		UIWidget uiwgoTheaten01 = goTheaten01.GetComponent<UISprite> ();
		uiwgoTheaten01.color = new Color (1f, 1f, 1f, 1.0f);
		double waited = 0;
		while (LoadBgAlphavalue >= 0) {
			// 経過時間を加算
			waited += Time.deltaTime;
			LoadBgAlphavalue -= 0.004f;
			uiwgoTheaten01.color = new Color (1f, 1f, 1f, LoadBgAlphavalue);
			yield return 0;
		}
		goTheaten01.SetActive (false);
	}
	/// <summary>
	/// Activates the overlay, plays its position and rotation tweens, and after a fixed 1.1 seconds
	/// calls Reset on both and hides the overlay again; the wait does not follow the tweens' own
	/// durations.
	/// </summary>
	private IEnumerator WaitForIt(){
		TweenPosition twpgoTheaten02 = goTheaten02.GetComponent<TweenPosition> ();
		TweenRotation twrgoTheaten02 = goTheaten02.GetComponent<TweenRotation> ();
		goTheaten02.SetActive(true);
		twpgoTheaten02.enabled = true;
		twrgoTheaten02.enabled = true;
		twpgoTheaten02.Play ();
		twrgoTheaten02.Play ();
		yield return new WaitForSeconds (1.10f);
		twpgoTheaten02.Reset ();
		twrgoTheaten02.Reset ();
		goTheaten02.SetActive (false);
	}
	/// <summary>
	/// Runs eleven on-off cycles, i from 0 to 10, each half lasting a random 0.01 to 0.03 seconds,
	/// so the flicker lasts roughly 0.22 to 0.66 seconds and always ends with the flash object off.
	/// </summary>
	protected IEnumerator playFlashBg(){
		for (int i = 0; i <= 10; i++) {
			goFlashBg.SetActive (true);
			yield return new WaitForSeconds (UnityEngine.Random.Range (0.01f, 0.03f));
			goFlashBg.SetActive (false);
			yield return new WaitForSeconds (UnityEngine.Random.Range (0.01f, 0.03f));
		}
	}
	protected void baseUpdate(){
	}
	//キャラクターの設定変更メソッド
	protected void faceChange(int faceNo){
		switch(faceNo){
		case 0:
			goFace1.SetActive(false);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goCharaSmall.SetActive(false);
			goText1.SetActive(false);
			goText2.SetActive(false);
			break;
		case 1:
			goFace1.SetActive(true);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goCharaSmall.SetActive(true);
			break;
		case 2:
			goFace1.SetActive(false);
			goFace2.SetActive(true);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goCharaSmall.SetActive(true);
			break;
		case 3:
			goFace1.SetActive(false);
			goFace2.SetActive(false);
			goFace3.SetActive(true);
			goFace4.SetActive(false);
			goCharaSmall.SetActive(true);
			break;
		case 4:
			goFace1.SetActive(false);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(true);
			goCharaSmall.SetActive(true);
			break;
		}
	}
	//大型キャラクターの設定変更メソッド
	protected void largeFaceChange(int faceNo){
		switch(faceNo){
		case 0:
			goFaceLarge1.SetActive(false);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goCharaLarge.SetActive(false);
			break;
		case 1:
			goFaceLarge1.SetActive(true);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goCharaLarge.SetActive(true);
			break;
		case 2:
			goFaceLarge1.SetActive(false);
			goFaceLarge2.SetActive(true);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goCharaLarge.SetActive(true);
			break;
		case 3:
			goFaceLarge1.SetActive(false);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(true);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goCharaLarge.SetActive(true);
			break;
		case 4:
			goFaceLarge1.SetActive(false);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(true);
			goFaceLarge5.SetActive(false);
			goCharaLarge.SetActive(true);
			break;
		case 5:
			goFaceLarge1.SetActive(false);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(true);
			goCharaLarge.SetActive(true);
			break;
		}
	}
	//コメント関係クリアリセットのメソッド
	protected void charTextReset(){
		baseAllNoChar();
		//コメントをリセット
		goText1.SetActive(false);
		goText2.SetActive(false);
		//バックグラウンドの吹き出しリセット
		goBg1_fukidashi1.SetActive(false);
		goBg1_fukidashi2.SetActive(false);
		goBg1_fukidashi3.SetActive(false);
		goBg2_fukidashi1.SetActive(false);
		goBg2_fukidashi2.SetActive(false);
		goBg3_fukidashi1.SetActive(false);
		goBg4_fukidashi1.SetActive(false);
		goBg4_fukidashi2.SetActive(false);
		goBg4_fukidashi2_2.SetActive(false);
		goBg4_fukidashi3.SetActive(false);
		goBg5_fukidashi1.SetActive(false);
		goBg6_fukidashi1.SetActive(false);
		goBg7_fukidashi1.SetActive(false);
		goBg7_fukidashi2.SetActive(false);
		goBg8_fukidashi1.SetActive(false);
		goStage4_fukidashi8.SetActive(false);
		goItem_Photo_fukidashi.SetActive(false);
		bCommentFlg = false;
	}
	//扉開放フラグ、脱出開放フラグチェンメソッド
	protected void setDoorOpenFlg(bool flg = false){
		bDoorOpenFlg = flg;
	}
	protected void setEscapeFlg(bool flg = false){
		bEscapeFlg = flg;
	}
	//コメント関係クリアのメソッド
	protected void commentBaseCler(){
		charTextReset();
		bCommentFlg = false;
	}
	//キャラクター全部なしメソッド
	protected void baseAllNoChar(){
		goCharaSmall.SetActive(false);
		goFace1.SetActive(false);
		goFace2.SetActive(false);
		goFace3.SetActive(false);
		goFace4.SetActive(false);
	}
	//大型キャラクター全部なしメソッド
	protected void baseCharaLargeNo(){
		goCharaLarge.SetActive(false);
		goFaceLarge1.SetActive(false);
		goFaceLarge2.SetActive(false);
		goFaceLarge3.SetActive(false);
		goFaceLarge4.SetActive(false);
		goFaceLarge5.SetActive(false);
	}
	//フレーム矢印でビューを切り替えするメソッド
	protected void baseFooterViewChangeClick(int paramViewNumber) {
		// Stored before anything else so that the zoom exits can return to this view later.
		panelViewNumber = paramViewNumber;
		if(paramViewNumber == 7 || paramViewNumber == 8) {
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		} else {
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		}
		if(paramViewNumber == 1) {
			// Each branch rolls for a scare and plays the view sound before switching panels, so a
			// scare can start while the new view appears.
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(true);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(true);
			gofloor02.SetActive(false);
			gofloor03.SetActive(false);
			gofloor04.SetActive(false);
			gofloor05.SetActive(false);
			gofloor06.SetActive(false);
			gofloor07.SetActive(false);
			gofloor08.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			// The arrow object stays the same; only its sprite, target name and int argument
			// change, and the argument is the view the next press leads to.
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 2;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 6;
		} else if(paramViewNumber == 2) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(true);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(true);
			gofloor03.SetActive(false);
			gofloor04.SetActive(false);
			gofloor05.SetActive(false);
			gofloor06.SetActive(false);
			gofloor07.SetActive(false);
			gofloor08.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 3;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 1;
		} else if(paramViewNumber == 3) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(true);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(false);
			gofloor03.SetActive(true);
			gofloor04.SetActive(false);
			gofloor05.SetActive(false);
			gofloor06.SetActive(false);
			gofloor07.SetActive(false);
			gofloor08.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 4;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 2;
		} else if(paramViewNumber == 4) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(true);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(false);
			gofloor03.SetActive(false);
			gofloor04.SetActive(true);
			gofloor05.SetActive(false);
			gofloor06.SetActive(false);
			gofloor07.SetActive(false);
			gofloor08.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 5;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 3;
		} else if(paramViewNumber == 5) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(true);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(false);
			gofloor03.SetActive(false);
			gofloor04.SetActive(false);
			gofloor05.SetActive(true);
			gofloor06.SetActive(false);
			gofloor07.SetActive(false);
			gofloor08.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 6;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 4;
		} else if(paramViewNumber == 6) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(true);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(false);
			gofloor03.SetActive(false);
			gofloor04.SetActive(false);
			gofloor05.SetActive(false);
			gofloor06.SetActive(true);
			gofloor07.SetActive(false);
			gofloor08.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 1;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 5;
		} else if(paramViewNumber == 7) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(true);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(false);
			gofloor03.SetActive(false);
			gofloor04.SetActive(false);
			gofloor05.SetActive(false);
			gofloor06.SetActive(false);
			gofloor07.SetActive(true);
			gofloor08.SetActive(false);
			//右ビュー
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		} else if(paramViewNumber == 8) {
			threatenPoint();
			AudioManager.instance.View.Play();
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(true);
			goPanelZoom.SetActive(false);
			//フロア
			gofloor01.SetActive(false);
			gofloor02.SetActive(false);
			gofloor03.SetActive(false);
			gofloor04.SetActive(false);
			gofloor05.SetActive(false);
			gofloor06.SetActive(false);
			gofloor07.SetActive(false);
			gofloor08.SetActive(true);
		}
	}
	//ゴールオブジェクトをクリックしたら
	protected void baseClearClick() {
		if (bEscapeFlg) {
			int tmpClearStage = GameinfoScript.getClearStage(); //ローカルに記憶しているクリアステージを取得
			Debug.Log("tmpClearStage: "+tmpClearStage);
			// Keeps the stored value the highest stage cleared: with 2 stored and stage 3 played,
			// 3 is written; with 5 stored, 5 is kept. An equal value is simply written again.
			if (tmpClearStage <= GameinfoScript.challengeStageNum) { //現在記憶しているクリアステージが今回のステージ番号より低かったら
				GameinfoScript.setClearStage(GameinfoScript.challengeStageNum); //クリアステージ番号に今回のステージ番号をセット
			}
			GameinfoScript.setRecentClearStage(GameinfoScript.challengeStageNum); //クリア直後のステージ番号をセット
			// Incremented after both stage numbers are saved, so the saved values name the stage
			// just played while challengeStageNum already names the next one.
			GameinfoScript.challengeStageNum++; //挑戦ステージ番号をインクリメント
			Debug.Log("GameinfoScript.challengeStageNum: "+GameinfoScript.challengeStageNum);
			Application.LoadLevel("ClearScene"); //クリアシーンに遷移
			// LoadLevel does not end this method, so the music still stops in this same call.
			AudioManager.instance.Bgm02.Stop();
		}
	}
	//ズーム開始処理
	protected void baseZoomStartClick(string zoomType, int itemNo) {
		AudioManager.instance.Zoom.Play();
		goFooterZmOutBtn.SetActive(true);
		// The back button is given the name zoomEndClick with this call's arguments;
		// baseZoomEndClick takes the same two values in the same order.
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		gbmFooterZmOutBtn.strArgument = zoomType;
		gbmFooterZmOutBtn.intArgument = itemNo;
		gbmFooterZmOutBtn.arrFlg = true; //戻るボタン連打防止
		//ゲームビュー
		gofloor01.SetActive(false);
		gofloor02.SetActive(false);
		gofloor03.SetActive(false);
		gofloor04.SetActive(false);
		gofloor05.SetActive(false);
		gofloor06.SetActive(false);
		gofloor07.SetActive(false);
		gofloor08.SetActive(false);
		//フレーム
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		//ゲームパネルズーム
		goPanelZoom.SetActive(true);
		bIsZoom = true;
		//ズーム拡大処理
		switch (zoomType) {
		case "RefrigeratorNumber":
			// Once the refrigerator is open, the same zoom shows the interior and its bubble
			// instead of the dial panel; in stage 3 it also shows the photo object.
			if (bIsRefrigeratorOpen) {
				goZmRefrigeratorNumber.SetActive (false);
				goZmRefrigeraror.SetActive (true);
				if (GameinfoScript.challengeStageNum == 3) {
					goPhotoIni.SetActive (true);
				}
				goBg4_fukidashi3.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
			} else {
				goZmRefrigeratorNumber.SetActive (true);
				goBg4_fukidashi2.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
			}
			break;
		case "Refrigerator":
			goZmRefrigeratorNumber.SetActive (true);
			goBg4_fukidashi2.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			break;
		case "Doll":
			goZmDoll.SetActive (true);
			goBg3_fukidashi1.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			break;
		case "Monooki":
			goZmMonooki.SetActive (true);
			goBg2_fukidashi2.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			break;
		case "Skull":
			goZmSkull.SetActive (true);
			goStage4_fukidashi8.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			break;
		// The photo zoom alone shows no bubble, text or face.
		case "Photo":
			goZmPhoto.SetActive (true);
			break;
		case "Drawer":
			AudioManager.instance.Drawer.Play();
			goZmDrawer.SetActive (true);
			goBg7_fukidashi2.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			break;
		case "Cabinet":
			AudioManager.instance.Drawer.Play();
			goZmCabinet.SetActive (true);
			goBg8_fukidashi1.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			break;
		}
	}
	//ズーム終了処理
	protected void baseZoomEndClick(string zoomType, int itemNo) {
		AudioManager.instance.Cancel.Play();
		goFooterZmOutBtn.SetActive(false);
		gbmFooterZmOutBtn.strArgument = string.Empty;
		gbmFooterZmOutBtn.intArgument = 0;
		gbmFooterZmOutBtn.arrFlg = false; //戻るボタン連打防止
		//フレーム
		goFooterBtnLeft.SetActive(panelViewNumber != 7 && panelViewNumber != 8);
		goFooterBtnRight.SetActive(panelViewNumber != 7 && panelViewNumber != 8);
		//ゲームビューに戻る
		if (panelViewNumber == 1) {
			gofloor01.SetActive(true);
			goPanelView1.SetActive(true);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 2;
			gbmFooterBtnRight.strArgument = string.Empty;
			// Each arrow also has its string argument and arrFlg reset, which
			// baseFooterViewChangeClick itself does not do.
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 6;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 2) {
			gofloor02.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(true);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 3;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 1;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 3) {
			gofloor03.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(true);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 4;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 2;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 4) {
			gofloor04.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(true);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 5;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 3;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 5) {
			gofloor05.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(true);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 6;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 4;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 6) {
			gofloor06.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(true);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 1;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 5;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 7) {
			gofloor07.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(true);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
		} else if (panelViewNumber == 8) {
			gofloor08.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(true);
			goPanelZoom.SetActive(false);
		}
		// Hidden again outside the if-chain, so the zoom panel also closes when panelViewNumber
		// matches no branch.
		goPanelZoom.SetActive(false);
		// All six selections are cleared, not only the one that was zoomed, so no item stays
		// selected after any zoom closes.
		itemChoiceItem1Flg = false;
		itemChoiceItem2Flg = false;
		itemChoiceItem3Flg = false;
		itemChoiceItem4Flg = false;
		itemChoiceItem5Flg = false;
		itemChoiceItem6Flg = false;
		bIsZoom = false;
		//ズーム処理
		switch (zoomType) {
		case "Refrigerator":
			goZmRefrigeratorNumber.SetActive(false);
			break;
		case "RefrigeratorNumber":
			goZmRefrigeraror.SetActive (false);
			break;
		case "Doll":
			goZmDoll.SetActive(false);
			goBg3_fukidashi1.SetActive (false);
			goText1.SetActive (false);
			goCharaSmall.SetActive (false);
			goFace1.SetActive (false);
			break;
		case "Monooki":
			goZmMonooki.SetActive(false);
			goBg2_fukidashi2.SetActive (false);
			goText1.SetActive (false);
			goCharaSmall.SetActive (false);
			goFace1.SetActive (false);
			break;
		case "Skull":
			goZmSkull.SetActive(false);
			break;
		case "Cabinet":
			goZmCabinet.SetActive(false);
			break;
		case "Drawer":
			goZmDrawer.SetActive (false);
			break;
		// Each Item case hides its close-up and its slot highlight and points the icon back at
		// itemChoiceOn with the same slot, so the next tap selects the item again instead of
		// reopening the zoom.
		case "Item1":
			goZmItem1.gameObject.SetActive(false);
			chgItemChoiceBg (false, itemNo); //現在位置のアイテムのハコ背景
			item1IconGbm.functionName = "itemChoiceOn";
			item1IconGbm.intArgument = itemNo;
			item1IconGbm.strArgument = "Item1";
			itemChoiceItem1Flg = false;
			// Only Item1 clears the door flag here, matching the fact that only Item1 sets it in
			// itemChoiceOn.
			setDoorOpenFlg(false);
			break;
		case "Item2":
			goZmItem2.gameObject.SetActive(false);
			chgItemChoiceBg (false, itemNo); //現在位置のアイテムのハコ背景
			item2IconGbm.functionName = "itemChoiceOn";
			item2IconGbm.intArgument = itemNo;
			item2IconGbm.strArgument = "Item2";
			itemChoiceItem2Flg = false;
			break;
		case "Item3":
			goZmItem3.gameObject.SetActive(false);
			chgItemChoiceBg (false, itemNo); //現在位置のアイテムのハコ背景
			item3IconGbm.functionName = "itemChoiceOn";
			item3IconGbm.intArgument = itemNo;
			item3IconGbm.strArgument = "Item3";
			itemChoiceItem3Flg = false;
			break;
		case "Item4":
			goZmItem4.gameObject.SetActive(false);
			chgItemChoiceBg (false, itemNo); //現在位置のアイテムのハコ背景
			item4IconGbm.functionName = "itemChoiceOn";
			item4IconGbm.intArgument = itemNo;
			item4IconGbm.strArgument = "Item4";
			itemChoiceItem4Flg = false;
			break;
		case "Item5":
			goZmItem5.gameObject.SetActive(false);
			chgItemChoiceBg (false, itemNo); //現在位置のアイテムのハコ背景
			item5IconGbm.functionName = "itemChoiceOn";
			item5IconGbm.intArgument = itemNo;
			item5IconGbm.strArgument = "Item5";
			itemChoiceItem5Flg = false;
			break;
		case "Item6":
			goZmItem6.gameObject.SetActive(false);
			chgItemChoiceBg (false, itemNo); //現在位置のアイテムのハコ背景
			item6IconGbm.functionName = "itemChoiceOn";
			item6IconGbm.intArgument = itemNo;
			item6IconGbm.strArgument = "Item6";
			itemChoiceItem6Flg = false;
			break;
		}
	}
	//アイテムを拡大して取得する処理
	protected void baseZoomEndItemGet() {
		//フレーム
		goFooterBtnLeft.SetActive(panelViewNumber != 7 && panelViewNumber != 8);
		goFooterBtnRight.SetActive(panelViewNumber != 7 && panelViewNumber != 8);
		//ゲームビューに戻る
		if (panelViewNumber == 1) {
			gofloor01.SetActive(true);
			goPanelView1.SetActive(true);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 2;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 6;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 2) {
			gofloor02.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(true);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 3;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 1;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 3) {
			gofloor03.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(true);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 4;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 2;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 4) {
			gofloor04.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(true);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 5;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 3;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 5) {
			gofloor05.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(true);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 6;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 4;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 6) {
			gofloor06.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(true);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
			//右ビュー
			uisFooterBtnRightImg.spriteName = "play_camera_rite";
			gbmFooterBtnRight.functionName = "footerViewChangeClick";
			gbmFooterBtnRight.intArgument = 1;
			gbmFooterBtnRight.strArgument = string.Empty;
			gbmFooterBtnRight.arrFlg = false;
			//左ビュー
			uisFooterBtnLeftImg.spriteName = "play_camera_left";
			gbmFooterBtnLeft.functionName = "footerViewChangeClick";
			gbmFooterBtnLeft.intArgument = 5;
			gbmFooterBtnLeft.strArgument = string.Empty;
			gbmFooterBtnLeft.arrFlg = false;
		} else if (panelViewNumber == 7) {
			gofloor07.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(true);
			goPanelView8.SetActive(false);
			goPanelZoom.SetActive(false);
		} else if (panelViewNumber == 8) {
			gofloor08.SetActive(true);
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(true);
			goPanelZoom.SetActive(false);
		}
		goPanelZoom.gameObject.SetActive(false);
		itemChoiceItem1Flg = false;
		itemChoiceItem2Flg = false;
		itemChoiceItem3Flg = false;
		itemChoiceItem4Flg = false;
		itemChoiceItem5Flg = false;
		itemChoiceItem6Flg = false;
		bIsZoom = false;
	}
	//ズームオブジェクト「ここまでの」を全部消すメソッド
	protected void baseZmObjAllNoneActive() {
		goZmBg2.SetActive(false);
		goZmRefrigeratorNumber.SetActive(false);
		goZmDoll.SetActive(false);
		goZmMonooki.SetActive(false);
		goZmSkull.SetActive(false);
		goZmRefrigeraror.SetActive(false);
		goZmPhoto.SetActive(false);
		goZmDrawer.SetActive(false);
	}
	//アイコンのボタン管理のファンクション名と処理を切り替えるメソッド
	protected void itemIconGbmChange(GameButtonManager itemIconGbm, int itemNo, string itemType, string functionName) {
		itemIconGbm.functionName = functionName;
		itemIconGbm.intArgument = itemNo;
		itemIconGbm.strArgument = itemType;
	}
	//アイテムを取るメソッド
	protected void itemGet(string itemType) {
		AudioManager.instance.Item.Play();
		//ポジション計算
		int itemGetNo = this.itemGetNo();
		//アイテム位置セットとアイテムのアクティブ切り替え
		switch (itemType) {
		case "Item1":
			// The button manager is cached only here, on the first pickup, which is why the icon
			// fields stay null until the item is taken.
			item1IconGbm = item1IconObj.GetComponent<GameButtonManager>();
			item1GetFlg = true;
			item1IconObj.SetActive(true);
			item1Obj.SetActive(false);
			item1IconGbm.functionName = "itemChoiceOn";
			item1IconGbm.intArgument = itemGetNo;
			item1IconGbm.strArgument = itemType;
			// When all six slots are full, itemGetNo returns 0, which itemIconPosition ignores, so
			// the icon appears wherever its object already was.
			itemIconPosition(item1IconObj, itemGetNo);
			break;
		case "Item2":
			item2IconGbm = item2IconObj.GetComponent<GameButtonManager>();
			item2GetFlg = true;
			item2IconObj.SetActive(true);
			item2Obj.SetActive(false);
			item2IconGbm.functionName = "itemChoiceOn";
			item2IconGbm.intArgument = itemGetNo;
			item2IconGbm.strArgument = itemType;
			itemIconPosition(item2IconObj, itemGetNo);
			break;
		case "Item3":
			item3IconGbm = item3IconObj.GetComponent<GameButtonManager>();
			item3GetFlg = true;
			item3IconObj.SetActive(true);
			item3Obj.SetActive(false);
			item3IconGbm.functionName = "itemChoiceOn";
			item3IconGbm.intArgument = itemGetNo;
			item3IconGbm.strArgument = itemType;
			itemIconPosition(item3IconObj, itemGetNo);
			break;
		case "Item4":
			item4IconGbm = item4IconObj.GetComponent<GameButtonManager>();
			item4GetFlg = true;
			item4IconObj.SetActive(true);
			item4Obj.SetActive(false);
			item4IconGbm.functionName = "itemChoiceOn";
			item4IconGbm.intArgument = itemGetNo;
			item4IconGbm.strArgument = itemType;
			itemIconPosition(item4IconObj, itemGetNo);
			break;
		case "Item5":
			item5IconGbm = item5IconObj.GetComponent<GameButtonManager>();
			item5GetFlg = true;
			item5IconObj.SetActive(true);
			item5Obj.SetActive(false);
			item5IconGbm.functionName = "itemChoiceOn";
			item5IconGbm.intArgument = itemGetNo;
			item5IconGbm.strArgument = itemType;
			itemIconPosition(item5IconObj, itemGetNo);
			break;
		case "Item6":
			item6IconGbm = item6IconObj.GetComponent<GameButtonManager>();
			item6GetFlg = true;
			item6IconObj.SetActive(true);
			item6Obj.SetActive(false);
			item6IconGbm.functionName = "itemChoiceOn";
			item6IconGbm.intArgument = itemGetNo;
			item6IconGbm.strArgument = itemType;
			itemIconPosition(item6IconObj, itemGetNo);
			break;
		}
	}
	//選択中にする処理
	protected void itemChoiceOn(string[] argumentArr) {
		// int.Parse throws a FormatException when the first entry is not a whole number, and an
		// array with fewer than two entries throws before any state changes.
		int itemNo = int.Parse (argumentArr [0]);
		string itemType = argumentArr [1];
		switch (itemType) {
		case "Item1":
			chgItemChoiceBg (true, itemNo); //現在位置のアイテムのハコ背景
			item1IconGbm.functionName = "zoomStartClick";
			item1IconGbm.intArgument = itemNo;
			item1IconGbm.strArgument = itemType;
			itemChoiceItem1Flg = true;
			setDoorOpenFlg (true); //アイテム取ったのでドアを常時開けられないように
			break;
		case "Item2":
			chgItemChoiceBg (true, itemNo); //現在位置のアイテムのハコ背景
			item2IconGbm.functionName = "zoomStartClick";
			item2IconGbm.intArgument = itemNo;
			item2IconGbm.strArgument = itemType;
			itemChoiceItem2Flg = true;
			break;
		case "Item3":
			chgItemChoiceBg (true, itemNo); //現在位置のアイテムのハコ背景
			item3IconGbm.functionName = "zoomStartClick";
			item3IconGbm.intArgument = itemNo;
			item3IconGbm.strArgument = itemType;
			itemChoiceItem3Flg = true;
			break;
		case "Item4":
			chgItemChoiceBg (true, itemNo); //現在位置のアイテムのハコ背景
			item4IconGbm.functionName = "zoomStartClick";
			item4IconGbm.intArgument = itemNo;
			item4IconGbm.strArgument = itemType;
			itemChoiceItem4Flg = true;
			break;
		case "Item5":
			chgItemChoiceBg (true, itemNo); //現在位置のアイテムのハコ背景
			item5IconGbm.functionName = "zoomStartClick";
			item5IconGbm.intArgument = itemNo;
			item5IconGbm.strArgument = itemType;
			itemChoiceItem5Flg = true;
			break;
		case "Item6":
			chgItemChoiceBg (true, itemNo); //現在位置のアイテムのハコ背景
			item6IconGbm.functionName = "zoomStartClick";
			item6IconGbm.intArgument = itemNo;
			item6IconGbm.strArgument = itemType;
			itemChoiceItem6Flg = true;
			break;
		}
	}
	//アイテム空いているナンバーを取得するメソッド
	protected int itemGetNo() {
		for( int i=1; i<=iItemGetMax; i++) {
			switch(i) {
			case 1:
				if(!bItemGetFlg1) {
					bItemGetFlg1 = true;
					return i;
				}
				break;
			case 2:
				if(!bItemGetFlg2) {
					bItemGetFlg2 = true;
					return i;
				}
				break;
			case 3:
				if(!bItemGetFlg3) {
					bItemGetFlg3 = true;
					return i;
				}
				break;
			case 4:
				if(!bItemGetFlg4) {
					bItemGetFlg4 = true;
					return i;
				}
				break;
			case 5:
				if(!bItemGetFlg5) {
					bItemGetFlg5 = true;
					return i;
				}
				break;
			case 6:
				if(!bItemGetFlg6) {
					bItemGetFlg6 = true;
					return i;
				}
				break;
			}
		}
		return 0;
	}
	//アイテム空いてるかどうか判定するメソッド
	protected bool chkItemGetJudge() {
		for( int i=1; i<=iItemGetMax; i++) {
			switch(i) {
			case 1:
				if(!bItemGetFlg1) {
					return true;
				}
				break;
			case 2:
				if(!bItemGetFlg2) {
					return true;
				}
				break;
			case 3:
				if(!bItemGetFlg3) {
					return true;
				}
				break;
			case 4:
				if(!bItemGetFlg4) {
					return true;
				}
				break;
			case 5:
				if(!bItemGetFlg5) {
					return true;
				}
				break;
			case 6:
				if(!bItemGetFlg6) {
					return true;
				}
				break;
			}
		}
		return false;
	}
	//アイテムアイコンをポジション出来るメソッド
	protected void itemIconPosition(GameObject targetObj, int itemNo) {
		switch(itemNo) {
		case 1:
			targetObj.transform.localPosition = v3IconPosition1;
			targetObj.transform.localScale = v3IconScale;
			break;
		case 2:
			targetObj.transform.localPosition = v3IconPosition2;
			targetObj.transform.localScale = v3IconScale;
			break;
		case 3:
			targetObj.transform.localPosition = v3IconPosition3;
			targetObj.transform.localScale = v3IconScale;
			break;
		case 4:
			targetObj.transform.localPosition = v3IconPosition4;
			targetObj.transform.localScale = v3IconScale;
			break;
		case 5:
			targetObj.transform.localPosition = v3IconPosition5;
			targetObj.transform.localScale = v3IconScale;
			break;
		case 6:
			targetObj.transform.localPosition = v3IconPosition6;
			targetObj.transform.localScale = v3IconScale;
			break;
		}
	}
	//アイテムの背景の表示非表示
	protected void chgItemChoiceBg(bool fActive, int itemNo) {
		switch(itemNo) {
		case 1:
			goItemChoiceBg1.SetActive(fActive);
			break;
		case 2:
			goItemChoiceBg2.SetActive(fActive);
			break;
		case 3:
			goItemChoiceBg3.SetActive(fActive);
			break;
		case 4:
			goItemChoiceBg4.SetActive(fActive);
			break;
		case 5:
			goItemChoiceBg5.SetActive(fActive);
			break;
		case 6:
			goItemChoiceBg6.SetActive(fActive);
			break;
		}
	}
	//他のアイテムの背景を表示しなくするメソッド
	protected void ofItemIconChoiceOtherBg(int itemNo) {
		switch(itemNo) {
		case 1:
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 2:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 3:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 4:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 5:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 6:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			break;
		}
	}
	//アイテムを消費するメソッド
	protected void costItemIcon(GameObject targetObj, GameButtonManager targetGbm) {
		int itemNo = targetGbm.intArgument;
		string itemType = targetGbm.strArgument;
		targetObj.SetActive(false);
		switch(itemNo) {
		case 1:
			bItemGetFlg1 = false;
			goItemChoiceBg1.SetActive(false);
			break;
		case 2:
			bItemGetFlg2 = false;
			goItemChoiceBg2.SetActive(false);
			break;
		case 3:
			bItemGetFlg3 = false;
			goItemChoiceBg3.SetActive(false);
			break;
		case 4:
			bItemGetFlg4 = false;
			goItemChoiceBg4.SetActive(false);
			break;
		case 5:
			bItemGetFlg5 = false;
			goItemChoiceBg5.SetActive(false);
			break;
		case 6:
			bItemGetFlg6 = false;
			goItemChoiceBg6.SetActive(false);
			break;
		}
	}
	//冷蔵庫を開ける処理
	protected void openRefrigerator() {
		if ((iLockPanelInput1 == 3) && (iLockPanelInput2 == 5) && (iLockPanelInput3 == 9) && (iLockPanelInput4 == 6)) {
			if(PlayerPrefs.GetInt("SkullLight") == 1) {
				AudioManager.instance.Open.Play();
				// Clears whatever bubble the zoom was showing, such as the dial-panel bubble,
				// before the opened-fridge bubble and face are shown.
				charTextReset();
				goZmRefrigeratorNumber.SetActive (false);
				goZmRefrigeraror.SetActive (true);
				bIsRefrigeratorOpen = true;
				goBg4_fukidashi3.SetActive (true);
				goText1.SetActive (true);
				goCharaSmall.SetActive (true);
				goFace1.SetActive (true);
			} else {
				return;
			}
		}
	}
	//鍵番号入力ロック解放の処理
	protected void inputLockPanel(string[] argumentArr) {
		AudioManager.instance.Dial.Play();
		int lockPanelNo = int.Parse (argumentArr [0]);
		string strUpDown = argumentArr [1];
		if (strUpDown == "up") {
			switch (lockPanelNo) {
			case 1:
				// Wraps upward: a dial at 9 goes to 0, otherwise it goes up by one, so 4 becomes
				// 5.
				if (iLockPanelInput1 >= iLockPanelMaxNum) {
					iLockPanelInput1 = 0;
				} else {
					iLockPanelInput1++;
				}
				// Builds the sprite name from the digit, so 7 selects number7; a sprite has to
				// exist for each value from 0 to iLockPanelMaxNum.
				uisgoZmLockDisp1.spriteName = "number" + iLockPanelInput1.ToString();
				// Checked after every single step, not on a separate confirm press.
				openRefrigerator ();
				break;
			case 2:
				if (iLockPanelInput2 >= iLockPanelMaxNum) {
					iLockPanelInput2 = 0;
				} else {
					iLockPanelInput2++;
				}
				uisgoZmLockDisp2.spriteName = "number" + iLockPanelInput2.ToString();
				openRefrigerator ();
				break;
			case 3:
				if (iLockPanelInput3 >= iLockPanelMaxNum) {
					iLockPanelInput3 = 0;
				} else {
					iLockPanelInput3++;
				}
				uisgoZmLockDisp3.spriteName = "number" + iLockPanelInput3.ToString();
				openRefrigerator ();
				break;
			case 4:
				if (iLockPanelInput4 >= iLockPanelMaxNum) {
					iLockPanelInput4 = 0;
				} else {
					iLockPanelInput4++;
				}
				uisgoZmLockDisp4.spriteName = "number" + iLockPanelInput4.ToString();
				openRefrigerator ();
				break;
			}
		} else if (strUpDown == "down") {
			switch (lockPanelNo) {
			case 1:
				// Wraps downward: a dial at 0 goes to 9, otherwise it goes down by one.
				if (iLockPanelInput1 <= 0) {
					iLockPanelInput1 = iLockPanelMaxNum;
				} else {
					iLockPanelInput1--;
				}
				uisgoZmLockDisp1.spriteName = "number" + iLockPanelInput1.ToString();
				openRefrigerator ();
				break;
			case 2:
				if (iLockPanelInput2 <= 0) {
					iLockPanelInput2 = iLockPanelMaxNum;
				} else {
					iLockPanelInput2--;
				}
				uisgoZmLockDisp2.spriteName = "number" + iLockPanelInput2.ToString();
				openRefrigerator ();
				break;
			case 3:
				if (iLockPanelInput3 <= 0) {
					iLockPanelInput3 = iLockPanelMaxNum;
				} else {
					iLockPanelInput3--;
				}
				uisgoZmLockDisp3.spriteName = "number" + iLockPanelInput3.ToString();
				openRefrigerator ();
				break;
			case 4:
				if (iLockPanelInput4 <= 0) {
					iLockPanelInput4 = iLockPanelMaxNum;
				} else {
					iLockPanelInput4--;
				}
				uisgoZmLockDisp4.spriteName = "number" + iLockPanelInput4.ToString();
				openRefrigerator ();
				break;
			}
		}
	}
}
