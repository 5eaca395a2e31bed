/*
 * Drives the second stage of a tap-driven escape scene: each tap handler shows or hides speech
 * balloons, faces, zoom views and item icons, then delegates shared work to base methods such as
 * baseZoomStartClick and baseClearClick. Item icons and the zoom-out button are rewired by storing
 * a method name in functionName, with a slot number in intArgument and an item key in strArgument,
 * so the next tap reaches itemChoiceOn, zoomStartClick, zoomEndClick or zoomDoubleEndClick. Flags
 * set in one handler steer the others. HandleTouch with the Handle selected sets bHandleBloodFlg.
 * touchBlood with an unblooded Aube selected sets bAubeBloodFlg. Hole with a blooded, selected
 * Aube and argument 2 runs WaitForAube, which ends with setEscapeFlg(true). Separately, Update and
 * WaitForIt run a blink loop on the face sprites.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ステージ２の処理
/// </summary>
public class Stage2 : StageObj2
{
	//
	//変数
	//

	//マップ上にあるマウススタート地点
	static Dictionary<string, int> mouseStartArr;

	//マップ上にあるマウスストップ地点
	static Dictionary<string, int> mouseStopArr;

	//ゾーン上にあるマウススタート地点
	static Dictionary<string, int> zmMouseStartArr;

	//ゾーン上にあるマウスストップ地点
	static Dictionary<string, int> zmMouseStopArr;

	//ゾーン上にあるアイテムのマウススタート地点
	static Dictionary<string, int> zmItemMouseStartArr;
	
	//ゾーン上にあるアイテムのマウスストップ地点
	static Dictionary<string, int> zmItemMouseStopArr;

	/// <summary>
	/// String-keyed int table; being static, it is shared by every Stage2 instance rather than held
	/// per object.
	/// </summary>
	static Dictionary<string, int> itemMouseStartArr;

	/// <summary>
	/// Static like the other tables, so one copy serves all instances.
	/// </summary>
	static Dictionary<string, int> itemMouseStopArr;

	//
	//メソッド
	//

	//インスタンス化時、最初に呼び出されるメソッド
	private void Awake ()
	{
		// Stage2 adds nothing of its own to the wake-up step.
		objAwake();
	}

	//毎フレーム呼び出されるメソッド
	private void Update ()
	{
		baseUpdate();
		// Accumulates seconds since the last blink cycle started; WaitForIt sets it back to zero.
		fBlinkTime += Time.deltaTime;
		if (fClearBlinkTime < fBlinkTime) {
			// StartCoroutine runs WaitForIt up to its first yield within this call, so fBlinkTime
			// is zeroed before the next frame's check and only one cycle starts per threshold
			// crossing; without that reset a new coroutine would start every frame.
			StartCoroutine(WaitForIt());
		}
	}

	/// <summary>
	/// まばたき
	/// </summary>
	private IEnumerator WaitForIt()
	{
		fBlinkTime = 0;
		// Stops each face's sprite animation only if its face object is currently shown; Reset
		// below rewinds both regardless.
		if (goFace1.activeInHierarchy) {
			uisaFace1.enabled = false;
		}
		if (goFaceLarge1.activeInHierarchy) {
			uisaFaceLarge1.enabled = false;
		}
		uisaFace1.Reset();
		uisaFaceLarge1.Reset();
		// Random.Range with floats is inclusive at both ends, so the pause lasts anywhere from 5
		// to 15 seconds before the animation resumes.
		yield return new WaitForSeconds(Random.Range(5f, 15f));
		Blink ();
	}
	
	/// <summary>
	/// まばたき
	/// </summary>
	private void Blink()
	{
		// Re-checks visibility at resume time, so a face hidden during the pause stays disabled
		// until a later cycle.
		if (goFace1.activeInHierarchy) {
			uisaFace1.enabled = true;
		}
		if (goFaceLarge1.activeInHierarchy) {
			uisaFaceLarge1.enabled = true;
		}
	}

	/// <summary>
	/// コメントリサイズと終了
	/// </summary>
	private void commentClerStage ()
	{
		// Hides all twelve Stage2 balloons plus the three Stage1 balloons (1, 2 and 4) that the
		// Hole case and longComment reuse here.
		goStage2_fukidashi1.SetActive(false);
		goStage2_fukidashi2.SetActive(false);
		goStage2_fukidashi3.SetActive(false);
		goStage2_fukidashi4.SetActive(false);
		goStage2_fukidashi5.SetActive(false);
		goStage2_fukidashi6.SetActive(false);
		goStage2_fukidashi7.SetActive(false);
		goStage2_fukidashi8.SetActive(false);
		goStage2_fukidashi9.SetActive(false);
		goStage2_fukidashi10.SetActive(false);
		goStage2_fukidashi11.SetActive(false);
		goStage2_fukidashi12.SetActive(false);
		goStage1_fukidashi1.SetActive(false);
		goStage1_fukidashi4.SetActive(false);
		goStage1_fukidashi2.SetActive(false);
	}
	
	/// <summary>
	/// コメントと選択肢を全て非表示にする
	/// </summary>
	private void commentCler ()
	{
		//コメントと文字の非表示
		charTextReset();
		// Order is text first, then balloons, then zoom images, so nothing from a previous balloon
		// or zoom stays visible.
		commentClerStage();
		//ゾーン絵を全て非表示
		zmObjAllNoneActive();
		//アイテムリストの背景を非表示
		if (bItemChoiceLadderFlg) {
			// Cancels a pending ladder selection: removes its highlight at the stored slot and
			// points the icon back at itemChoiceOn, so the next tap selects it afresh.
			chgItemChoiceBg(false, itemIconLadderGbm.intArgument);
			bItemChoiceLadderFlg = false;
			itemIconLadderGbm.functionName = "itemChoiceOn";
		}
		//フッターの表示
		goFooterBtnLeft.SetActive(true);
		// Both footer buttons return here, which also undoes the hiding done by WaitForAube,
		// WaitForTime and WaitForTimeBlood.
		goFooterBtnRight.SetActive(true);
	}

	/// <summary>
	/// フッターのビューを全て非表示から呼ばれるメソッド
	/// </summary>
	/// <param name="paramViewNumber">Parameter view number.</param>
	private void footerViewChangeClick (int paramViewNumber)
	{
		baseFooterViewChangeClick(paramViewNumber);
		// Views 1 to 6 all clear balloons and the large character; any other number gets only the
		// base handling.
		if (paramViewNumber == 1) {
			commentCler();
			baseCharaLargeNo();
		} else if (paramViewNumber == 2) {
			commentCler();
			baseCharaLargeNo();
		} else if (paramViewNumber == 3) {
			commentCler();
			baseCharaLargeNo();
			//通常時の表情に変更
			goHeroine.SetActive(true);
			goHeroine_Face1.SetActive(true);
		} else if (paramViewNumber == 4) {
			commentCler();
			baseCharaLargeNo();
		} else if (paramViewNumber == 5) {
			commentCler();
			baseCharaLargeNo();
		} else if (paramViewNumber == 6) {
			commentCler();
			baseCharaLargeNo();
		}
	}

	/// <summary>
	/// からくり時のコメントを表示
	/// </summary>
	/// <param name="argumentArr">コメント内容（配列）</param>
	private void comment (string[] argumentArr)
	{
		// Expects at least two entries, a numeric string and a key; a short array or non-numeric
		// first entry throws here, even while a balloon is already shown.
		int intArgument1 = int.Parse(argumentArr[0]);
		string strArgument = argumentArr[1];
		//コメントが表示されているときはタップを受け付けない
		if (bCommentFlg) {
			return;
		}
		if (!bCommentFlg) {
			AudioManager.instance.Button.Play();
			bCommentFlg = true;
			goCharaAll.SetActive(true);
			// Each key opens one balloon with the text panel and small character; unknown keys
			// still set bCommentFlg and show goCharaAll.
			switch (strArgument) {
			case "Door":
				goBg1_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Hole": 
				// Three outcomes: blooded Aube in use, plain Aube in use, or no Aube selected.
				if(bItemChoiceAubeFlg && bAubeBloodFlg){//犬の血付きアイテムが使用される
					// Only argument 2 completes the stage; for example ("1","Hole") with a blooded
					// Aube selected falls to the Stage1 balloon 4 reply instead.
					if (2 == intArgument1) {
						//モノオキが生成されるアニメーション
						AudioManager.instance.AubeSet.Play();
						// Started by name, so it can be stopped by name with
						// StopCoroutine("WaitForAube").
						StartCoroutine("WaitForAube");
					} else {
						goStage1_fukidashi4.SetActive(true);
						goText1.SetActive(true);
						goCharaSmall.SetActive(true);
						goFace1.SetActive(true);
					}
				} else if(bItemChoiceAubeFlg){//犬のアイテムが使用される
					goStage1_fukidashi4.SetActive(true);
					goText1.SetActive(true);
					goCharaSmall.SetActive(true);
					goFace1.SetActive(true);
				} else {//通常の会話
					// Stage1 balloon 1 is the one longComment("stage1_fukidashi2") later swaps for
					// balloon 2.
					AudioManager.instance.Door.Play();
					goStage1_fukidashi1.SetActive(true);
					goText1.SetActive(true);
					goCharaSmall.SetActive(true);
					goFace1.SetActive(true);
				}
				break;
			case "CompAube":
				goStage2_fukidashi12.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Umbrella":
				goBg1_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Blockade":
				goBg2_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Cupboard":
				goBg1_fukidashi3.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Sink":
				goBg4_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Refrigerator":
				goBg4_fukidashi2_2.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "BathRoomDoor":
				goBg5_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "Toilet":
				goBg6_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;
			case "HandleTouch"://ハンドルをタップ、または犬のアイテムがタップされたとき
				//ハンドルが後ろに落ちるアニメーション。会話。
				if(bItemChoiceHandleFlg){//ハンドルが後ろに落ちるアニメーション
					AudioManager.instance.Water.Play();
					// Consumes the Handle icon; bHandleBloodFlg then keeps later taps on the
					// bloodied branch without needing the item again.
					costItemIcon(goIconHandle, itemIconHandleGbm);
					bHandleBloodFlg = true;
					goHandle.SetActive(true);
					goBlood.SetActive(true);
					goStage2_fukidashi8.SetActive(true);
					goText1.SetActive(true);
					goCharaSmall.SetActive(true);
					goFace3.SetActive(true);
					AudioManager.instance.Heart2.Play();
				} else if(bHandleBloodFlg){//犬のアイテムがタップされたとき
					goStage2_fukidashi8.SetActive(true);
					goText1.SetActive(true);
					goCharaSmall.SetActive(true);
					goFace3.SetActive(true);
				}else{//通常の会話
					goStage2_fukidashi1.SetActive(true);
					goText1.SetActive(true);
					goCharaSmall.SetActive(true);
					goFace1.SetActive(true);
				}
				break;
			case "Heroine":
				// With the ladder selected, balloon 5 appears; longComment("stage2_fukidashi6")
				// then replaces it with balloon 6 and face 4.
				if(bItemChoiceLadderFlg){//はしごを持っている
					goHeroine_Face4.SetActive(false);
					goHeroine_Face1.SetActive(false);
					goHeroine_Face2.SetActive(true);
					goStage2_fukidashi5.SetActive(true);
					goText1.SetActive(true);
				}else{//通常の会話
					goHeroine_Face4.SetActive(false);
					goHeroine_Face2.SetActive(false);
					goHeroine_Face1.SetActive(true);
					goText1.SetActive(true);
					// Picks a different line once the handle has been obtained.
					if(bHandleGetFlg){//ハンドルを視た後
						goStage2_fukidashi11.SetActive(true);
					}else{//ハンドルを視る前
						goStage2_fukidashi3.SetActive(true);
					}
				}
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// 長いコメント
	/// </summary>
	/// <param name="textype">Textype.</param>
	private void longComment (string textype)
	{
		// Replaces one open balloon with its follow-up; unknown keys change nothing.
		switch (textype) {
		case "stage1_fukidashi2":
			goStage1_fukidashi1.SetActive(false);
			goStage1_fukidashi2.SetActive(true);
			break;
		case "stage2_fukidashi6":
			goHeroine_Face2.SetActive(false);
			goStage2_fukidashi5.SetActive(false);
			goStage2_fukidashi6.SetActive(true);
			goHeroine_Face4.SetActive(true);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// モノオキが生成されるアニメーション
	/// </summary>
	private IEnumerator WaitForAube ()
	{
		// Footer stays hidden for the rest of this sequence; only a later commentCler shows it
		// again.
		goFooterBtnLeft.SetActive (false);
		goFooterBtnRight.SetActive (false);
		goAube2Comp.SetActive (true);
		// Uses up the Aube icon before the two-second shake.
		costItemIcon(goIconAube0, itemIconAube0Gbm);
		// Shakes the panel 0.01 units along x using iTween's default duration.
		iTween.ShakePosition(goPanelView1, iTween.Hash("x", 0.01));
		yield return new WaitForSeconds (2.0f);
		goStage2_fukidashi10.SetActive (true);
		goText1.SetActive (true);
		faceChange(2);//名波の表情
		// Final step of the Aube chain; runs only after the two-second wait.
		setEscapeFlg(true);
	}
	
		/// <summary>
		/// ヒロインアニメーション
		/// </summary>
		private void heroineLadder ()
		{
			// Sound plays at once; the visuals run in WaitForTime.
			AudioManager.instance.Gasagoso.Play();
			StartCoroutine(WaitForTime());
		}
		
		private IEnumerator WaitForTime ()
		{
			// Disables the Aube icon's collider so it cannot be tapped mid-sequence;
			// itemGet("Handle") turns it back on together with the footer.
			bcIconAube0.enabled = false;
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
			baseCharaLargeNo();
			goText1.SetActive(false);
			goStage2_fukidashi6.SetActive(false);
			goHeroineLadder.SetActive(true);
			// Consumes the ladder icon as the climbing animation begins.
			costItemIcon(goIconLadder, itemIconLadderGbm);
			// Animation shows for two seconds, then the view switches to the handle zoom with
			// balloon 7.
			yield return new WaitForSeconds(2.0f);
			goHeroineLadder.SetActive(false);
			zmObjAllNoneActive ();
			goPanelZoom.SetActive (true);
			goZmHandle.SetActive (true);
			goText1.SetActive (true);
			goStage2_fukidashi7.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
		}
	
		/// <summary>
		/// 血のついたアイテムを使用する
		/// </summary>
		private void touchBlood ()
		{
		// Acts only when the Aube is selected and not yet bloodied; a second touch after the
		// change returns without effect.
		if(bItemChoiceAubeFlg && !bAubeBloodFlg){
			AudioManager.instance.Heart2.Stop();
			AudioManager.instance.Aube.Play();
			StartCoroutine(WaitForTimeBlood());
		}else{
			return;
		}
		}

		/// <summary>
		/// アイテムが血によって変化するアニメーション
		/// </summary>
		private IEnumerator WaitForTimeBlood ()
		{
			// Swaps the inventory icon to its bloodied sprite.
			uisItemIconAube0Img.spriteName = "itemicon_aube2";
			// Set before the first yield, so the guard in touchBlood already blocks any repeat
			// tap.
			bAubeBloodFlg = true;
			zmObjAllNoneActive();
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
			goPanelZoom.SetActive(true);
			uisgoZmAubeImg.spriteName = "item_stage2_aube";
			// Fade runs alongside this coroutine and outlasts its two-second wait.
			StartCoroutine(AubeScreen());
			// Stops the zoomed item from being picked up while it is shown.
			goZmAube.GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(2.0f);;
			// Rewires zoom-out to zoomEndClick with key "Aube" and the icon's slot, so leaving the
			// zoom also clears the Aube selection.
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			gbmFooterZmOutBtn.strArgument = "Aube";
			gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
			// Balloon 9 replaces balloon 8 from the HandleTouch branch.
			gofloor04.SetActive(false);
			goStage2_fukidashi9.SetActive(true);
			goStage2_fukidashi8.SetActive(false);
			goText1.SetActive(true);
			faceChange(1);
		}

		/// <summary>
		/// モノオキの会話シーン
		/// </summary>
		private IEnumerator AubeScreen ()
		{
			// Started by name, so it can be stopped by name.
			StartCoroutine("playFlashBg");
			UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget>();
			// Set opaque first; the loop's first frame then drops alpha to 0.004 and fades it back
			// up.
			uiwgoAube.color = new Color (1f, 1f, 1f, 1f);
			float Alphavalue = 0.0f;
			double waited = 0.0;
			
			goZmAube.SetActive (true);
			
			// Adds 0.004 per frame, not per second: about 250 frames to pass 1, roughly four
			// seconds at 60 fps and longer on slower frames.
			while (1f >= Alphavalue) {
				waited += Time.deltaTime;
				Alphavalue += 0.004f;
				
				uiwgoAube.color = new Color (1f, 1f, 1f, Alphavalue);
				yield return 0;
			}
		}

	/// <summary>
	/// ゾーンの画像が表示
	/// </summary>
	private void zoomStartClick (string[] argumentArr)
	{
		// Same two-entry argument format as comment; icons selected through itemChoiceOn arrive
		// here with their slot and item key.
		int intArgument1 = int.Parse(argumentArr[0]);
		string strArgument = argumentArr[1];
		commentCler();
		zmObjAllNoneActive();
		goCharaAll.SetActive(true);
		if (bIsZoom) {//ゾーン状態のとき抜けて行く
			charTextReset();
		}
		commentClerStage();
		baseZoomStartClick(strArgument, intArgument1);
		// Paired with largeFaceChange(1) in zoomEndClick for view 3.
		if (panelViewNumber == 3) {
			largeFaceChange(0);
		}
		switch (strArgument) {
		case "Aube":
			// Once obtained, shows the second background and disables the collider so the item
			// cannot be collected twice.
			if (bAubeGetFlg) {//からくり終了時、テーブルにアイテムが落ちている
				goZmBg2.SetActive(true);
				goZmAube.GetComponent<BoxCollider>().enabled = false;
			}
			goZmAube.SetActive(true);
			// The line shown depends on whether the Aube has been bloodied.
			if (bAubeBloodFlg) {//名波のアイテム使用後
				goStage2_fukidashi9.SetActive(true);
			}else{//名波のアイテム使用前
				goStage2_fukidashi2.SetActive(true);
			}
			goText1.SetActive(true);
			goCharaSmall.SetActive(true);
			goFace1.SetActive(true);
			break;
		case "Ladder":
			// Balloon 4 appears only after the ladder is obtained; before that only the ladder
			// image shows.
			if (bLadderGetFlg) {//テーブルにアイテムが落ちていない
				goZmBg2.SetActive(true);
				goZmLadderUp.GetComponent<BoxCollider>().enabled = false;
				goStage2_fukidashi4.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
			}
			goZmLadderUp.SetActive(true);
			break;
		case "Handle":
			// Balloon 7 appears whether or not the handle has been taken; only the collider
			// depends on it.
			if (bHandleGetFlg) {
				goZmBg2.SetActive(true);
				goZmHandle.GetComponent<BoxCollider>().enabled = false;
			}
			goZmHandle.SetActive(true);
			goStage2_fukidashi7.SetActive(true);
			goText1.SetActive(true);
			goCharaSmall.SetActive(true);
			goFace1.SetActive(true);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// ゾーンの画像が表示
	/// </summary>
	private void zoomDoubleStartClick (string[] argumentArr)
	{
		int intArgument1 = int.Parse(argumentArr[0]);
		string strArgument = argumentArr[1];
		// Base zoom handling runs even when the switch then returns early.
		baseZoomStartClick(strArgument, intArgument1);
		switch (strArgument) {
		// Matches only the exact key "Laddar"; zoomDoubleEndClick uses the same key.
		case "Laddar":
			if (!bLadderGetFlg) {//取得されていないとき
				goZmBg2.SetActive(true);
				goZmLadderUp.SetActive(true);
				goBg2_fukidashi2.SetActive(false);
				goStage2_fukidashi4.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				// Points zoom-out at the inner-layer exit, so the first exit returns to the outer
				// zoom instead of leaving it.
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				gbmFooterZmOutBtn.intArgument = intArgument1;
				gbmFooterZmOutBtn.strArgument = strArgument;
			}else{//取得しているとき
				// Once the ladder is held, no second layer opens.
				return;
			}
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// ゾーンから抜ける
	/// </summary>
	private void zoomEndClick (string[] argumentArr)
	{
		int intArgument1 = int.Parse(argumentArr[0]);
		string strArgument = argumentArr[1];
		// commentCler below also re-shows the footer buttons.
		baseZoomEndClick(strArgument, intArgument1);
		zmObjAllNoneActive();
		commentCler();
		charTextReset();
		if (panelViewNumber == 3) {
			largeFaceChange(1);
		}
		//各ゾーンに入っているアイテムをリセット
		switch (strArgument) {
		// Each item case removes the highlight at the given slot, hides the zoom image, points the
		// icon back at itemChoiceOn and clears the selection flag; other keys such as "Monooki"
		// skip this.
		case "Aube":
			chgItemChoiceBg(false, intArgument1);
			goZmAube.SetActive(false);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			bItemChoiceAubeFlg = false;
			break;
		case "Ladder":
			chgItemChoiceBg(false, intArgument1);
			goZmLadder.SetActive(false);
			itemIconLadderGbm.functionName = "itemChoiceOn";
			bItemChoiceLadderFlg = false;
			break;
		case "Handle":
			chgItemChoiceBg(false, intArgument1);
			goZmHandle.SetActive(false);
			itemIconHandleGbm.functionName = "itemChoiceOn";
			bItemChoiceHandleFlg = false;
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// ダブルゾーンから抜ける
	/// </summary>
	private void zoomDoubleEndClick (string[] argumentArr)
	{
		int intArgument1 = int.Parse(argumentArr[0]);
		string strArgument = argumentArr[1];
		switch (strArgument) {
		// Closes only the inner layer and restores balloon 2 of background 2.
		case "Laddar":
			goZmBg2.SetActive(false);
			goZmLadderUp.SetActive(false);
			goBg2_fukidashi2.SetActive(true);
			goStage2_fukidashi4.SetActive(false);
			goText1.SetActive(true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			// Points zoom-out back at zoomEndClick with "Monooki", so the next exit leaves the
			// outer zoom.
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			gbmFooterZmOutBtn.intArgument = intArgument1;
			gbmFooterZmOutBtn.strArgument = "Monooki";
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// アイテムを取得する
	/// </summary>
	private void itemGet (string itemType)
	{
		AudioManager.instance.Item.Play();
		int intArgument1;
		// "Photo" always takes slot 0 and matches no case below, so it only plays the sound.
		if(itemType == "Photo"){
			intArgument1 = 0;
		}else{
			intArgument1 = itemGetNo();
		}
		switch (itemType)
		{
		case "Aube":
			// Aube and Handle leave the zoom through the base method; Ladder does not.
			baseZoomEndItemGet();
			bAubeGetFlg = true;
			goIconAube0.SetActive(true);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			itemIconAube0Gbm.intArgument = intArgument1;
			itemIconAube0Gbm.strArgument = itemType;
			// The icon is placed at the returned slot; for example itemGetNo returning 1 puts it
			// at slot 1 with intArgument 1.
			itemIconPosition(goIconAube0, intArgument1);
			goAube.SetActive(false);
			goZmAube.SetActive(false);
			goStage2_fukidashi2.SetActive(false);
			goText1.SetActive(false);
			goCharaSmall.SetActive(false);
			goFace1.SetActive(false);
			break;
		case "Handle":
			baseZoomEndItemGet();
			bHandleGetFlg = true;
			goIconHandle.SetActive(true);
			goZmHandle.SetActive(false);
			itemIconHandleGbm.functionName = "itemChoiceOn";
			itemIconHandleGbm.intArgument = intArgument1;
			itemIconHandleGbm.strArgument = itemType;
			itemIconPosition(goIconHandle, intArgument1);
			goText1.SetActive(false);
			goCharaSmall.SetActive(false);
			goFace1.SetActive(false);
			// Undoes the collider and footer hiding done by WaitForTime.
			bcIconAube0.enabled = true;
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
			break;
		case "Ladder":
			// Stays in the outer zoom, closing the inner layer the way zoomDoubleEndClick does.
			bLadderGetFlg = true;
			goIconLadder.SetActive(true);
			itemIconLadderGbm.functionName = "itemChoiceOn";
			itemIconLadderGbm.intArgument = intArgument1;
			itemIconLadderGbm.strArgument = itemType;
			itemIconPosition(goIconLadder, intArgument1);
			goZmLadder.SetActive(false);
			goZmBg2.SetActive(false);
			goZmLadderUp.SetActive(false);
			goBg2_fukidashi2.SetActive(true);
			goStage2_fukidashi4.SetActive(false);
			goText1.SetActive(true);
			goCharaSmall.SetActive(true);
			goFace1.SetActive(true);
			// Same rewiring as zoomDoubleEndClick, but with the new slot number.
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			gbmFooterZmOutBtn.intArgument = intArgument1;
			gbmFooterZmOutBtn.strArgument = "Monooki";
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// ゾーンの画像を非表示にする
	/// </summary>
	private void zmObjAllNoneActive ()
	{
		// Base images first, then this stage's four zoom objects; goZmLadder is hidden separately
		// in zoomEndClick and itemGet.
		baseZmObjAllNoneActive();
		goZmAube.SetActive(false);
		goZmAube2.SetActive(false);
		goZmLadderUp.SetActive(false);
		goZmHandle.SetActive(false);
	}
	
	/// <summary>
	/// アイテムを表示状態にする
	/// </summary>
	private void itemChoiceOn (string[] argumentArr)
	{
		// Plays before the key check, so unrecognised keys still make the sound.
		AudioManager.instance.ItemSelect.Play();
		int intArgument1 = int.Parse(argumentArr[0]);
		string strArgument = argumentArr[1];
		// Only these three keys proceed.
		if (strArgument != "Aube" && strArgument != "Handle" && strArgument != "Ladder") {
			return;
		}
		int itemChangeType = 0;
		int goChangeIconLadderReset = 0;
		// Outside zoom, every active selection is cleared; itemChangeType keeps the last one
		// cleared, so Handle (3) wins over Ladder (2) and Aube (1).
		if (!bIsZoom) {
			if (bItemChoiceAubeFlg) {
				itemChangeType = 1;
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceLadderFlg) {
				itemChangeType = 2;
				bItemChoiceLadderFlg = false;
				itemIconLadderGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceHandleFlg) {
				itemChangeType = 3;
				bItemChoiceHandleFlg = false;
				itemIconHandleGbm.functionName = "itemChoiceOn";
			}
		} else {
			// Inside zoom, each icon with a non-empty handler name loses its highlight and
			// selection; itemChangeType stays 0 here.
			if (itemIconAube0Gbm.functionName != string.Empty) {
				chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
			}
			if (itemIconLadderGbm.functionName != string.Empty) {
				chgItemChoiceBg(false, itemIconLadderGbm.intArgument);
				itemIconLadderGbm.functionName = "itemChoiceOn";
				bItemChoiceLadderFlg = false;
			} 
			if (itemIconHandleGbm.functionName != string.Empty) {
				chgItemChoiceBg(false, itemIconHandleGbm.intArgument);
				itemIconHandleGbm.functionName = "itemChoiceOn";
				bItemChoiceHandleFlg = false;
			}
		}
	
		//ゾーンでアイテムを選択して、違うアイテムを押した場合、１度目のアイテムのクリックイベントを消去
		if (itemChangeType != 0) {
			// Example: Aube selected in slot 0, then Ladder tapped at slot 1 outside zoom: Aube is
			// cleared, itemChangeType is 1, and this runs with slot 1.
			ofItemIconChoiceOtherBg (intArgument1);
		}
		//アイテムを選択、使用出来るカーソルを表示
		chgItemChoiceBg(true, intArgument1);
		//アイテム毎に異なるイベントを呼び出す
		switch (strArgument) {
		// The chosen icon's next tap opens its zoom through zoomStartClick with the same slot and
		// key.
		case "Aube":
			itemIconAube0Gbm.functionName = "zoomStartClick";
			itemIconAube0Gbm.intArgument = intArgument1;
			itemIconAube0Gbm.strArgument = strArgument;
			// Set together with each handler that takes the argument array.
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if (bIsZoom) {
				itemIconAube0Gbm.functionName = "zoomStartClick";
				itemIconAube0Gbm.intArgument = intArgument1;
				itemIconAube0Gbm.strArgument = strArgument;
				itemIconAube0Gbm.arrFlg = true;
			}
			break;
		case "Ladder":
			itemIconLadderGbm.functionName = "zoomStartClick";
			itemIconLadderGbm.intArgument = intArgument1;
			itemIconLadderGbm.strArgument = strArgument;
			itemIconLadderGbm.arrFlg = true;
			bItemChoiceLadderFlg = true;
			if (bIsZoom) {
				itemIconLadderGbm.functionName = "zoomStartClick";
				itemIconLadderGbm.intArgument = intArgument1;
				itemIconLadderGbm.strArgument = strArgument;
				itemIconLadderGbm.arrFlg = true;
			}
			break;
		case "Handle":
			itemIconHandleGbm.functionName = "zoomStartClick";
			itemIconHandleGbm.intArgument = intArgument1;
			itemIconHandleGbm.strArgument = strArgument;
			itemIconHandleGbm.arrFlg = true;
			bItemChoiceHandleFlg = true;
			if (bIsZoom) {
				itemIconHandleGbm.functionName = "zoomStartClick";
				itemIconHandleGbm.intArgument = intArgument1;
				itemIconHandleGbm.strArgument = strArgument;
				itemIconHandleGbm.arrFlg = true;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// クリアボタンを押した時
	/// </summary>
	private void clearClick ()
	{
		// Stage 2 adds nothing to the base clear handling.
		baseClearClick();
	}
}
