/*
 * Runs one room-exploration stage: most click handlers receive a string array holding a number and
 * a name, then show a conversation object, set the character's face and open or close zoom panels,
 * with shared work done by the base-class methods named base*. Progress is kept in boolean fields
 * that later handlers read: which items are owned (b*GetFlg), which one is selected
 * (bItemChoice*Flg), and puzzle steps such as bSecondFloorFlg, bSkullOpenFlg and bAubeBrainFlg.
 * The puzzle steps build on each other: Nata on the Blockade opens the second floor, Hera opens
 * the skull, and Aube on the opened brain sets bAubeBrainFlg. Only after that does Aube on the
 * Hole (with number 4) start the sequence that enables escape. The Blockade and brain sequences
 * run as coroutines that switch off item icon colliders while they play and switch them back on
 * afterwards, and an Update timer hides and re-shows the face animations at random intervals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//第１章
//4話目
public class Stage4 : StageObj4 {
	
	void Awake()
	{
		// Base-class setup runs in Awake, before any Update, so the fields used below are ready by
		// the first frame.
		objAwake ();
	}
	
	public Stage4 ()
	{
	}
	
	// Update is called once per frame
	void Update () {
		
		//0620 : まばたきの実装
		baseUpdate ();
		// Blink timer: once the counter passes fClearBlinkTime, a WaitForIt coroutine starts. That
		// coroutine sets the counter back to zero before its first yield, so only one coroutine
		// starts for each time the threshold is crossed.
		fBlinkTime += Time.deltaTime;
		if( fClearBlinkTime < fBlinkTime)
		{
			StartCoroutine(WaitForIt());
		}
	}
	
	IEnumerator WaitForIt()
	{
		// The counter restarts here and not after the wait. If fClearBlinkTime is shorter than the
		// random wait, the next coroutine can start while this one is still waiting.
		fBlinkTime = 0;
		
		// A face animator is turned off only while its face object is shown. Both animators are
		// reset either way, so each one starts from its first frame when Blink turns it back on.
		if (goFace1.activeInHierarchy) {
			uisaFace1.enabled = false;
		}
		
		
		if (goFaceLarge1.activeInHierarchy) {
			uisaFaceLarge1.enabled = false;
		}
		
		uisaFace1.Reset ();
		
		uisaFaceLarge1.Reset ();
		
		// Random.Range with floats includes both ends, so the face stays still for between 5 and
		// 15 seconds.
		yield return new WaitForSeconds(UnityEngine.Random.Range(5f,15f));		
		
		Blink ();
	}
	
	private void Blink()
	{
		// Turns back on only the animators whose face is still active. A face hidden during the
		// wait keeps its animator off until the next cycle.
		if (goFace1.activeInHierarchy) {
			uisaFace1.enabled = true;
		}
		
		
		if (goFaceLarge1.activeInHierarchy) {
			uisaFaceLarge1.enabled = true;
		}
	}

	//各村会話設定（stg:Stage1~5）
	void commentClerStage(){
		// Hides every conversation object this stage can show, including the Stage1 and Stage2
		// ones it reuses. Handlers call this before showing a new one, so only one is visible at a
		// time.
		goStage4_fukidashi1.SetActive(false);
		goStage4_fukidashi2.SetActive(false);
		goStage4_fukidashi3.SetActive(false);
		goStage4_fukidashi4.SetActive(false);
		goStage4_fukidashi5.SetActive(false);
		goStage4_fukidashi6.SetActive(false);
		goStage4_fukidashi7.SetActive(false);
		goStage4_fukidashi8.SetActive(false);
		goStage4_fukidashi9.SetActive(false);
		goStage4_fukidashi10.SetActive(false);
		goStage4_fukidashi11.SetActive(false);
		goStage1_fukidashi1.SetActive(false);
		goStage1_fukidashi2.SetActive(false);
		goStage1_fukidashi4.SetActive(false);
		goStage2_fukidashi11.SetActive(false);
		goStage2_fukidashi12.SetActive(false);
	}

	//会話すべて無しセット（base&stg）
	void commentCler(){
		commentBaseCler();
		commentClerStage();
		zoomOutCommentCler();

		// Undoes the "Heroine" click, which switches this collider off and sets large face 3.
		// Without this step the large character could not be clicked again.
		goCharaLarge.GetComponent<BoxCollider>().enabled = true;

		if (goFaceLarge3.activeInHierarchy) {
			largeFaceChange(1);
			Debug.Log("bItemGetFlg2_4: " + bItemGetFlg2);
		}
		// The footer buttons come back on every clear, so sequences that hide them (Blockade,
		// WaitForAube, the Skull zoom) must hide them again after any later clear.
		goFooterBtnLeft.SetActive(true);
		goFooterBtnRight.SetActive(true);
	}
	
	void zoomOutCommentCler(){
		
		//アイテム取得時、会話措置　０４
		if (bSecondFloorFlg && bNataGetFlg) {
			costItemIcon(goIconNata,itemIconNataGbm);
			bNataGetFlg = false;
			goPanelZoom.SetActive(false);
			goZmNata.SetActive(false);
			goZmBg2.SetActive(false);
			bIsZoom = false;
			goSecondfloor.SetActive(true);
		}
	}
	
	
	/************* ヘッダー画像クリック *************/
	//部屋フッターボタン　まとめ処理（窓、鞄、引き出し、テレビ、食器棚）
	//ヘロインも　5/6
	void footerViewChangeClick(int paramViewNumber){
		
		// Views 1 to 7 clear the conversation and leave the large character view. Only view 6 sets
		// bHeroineFlg, which zoomEndClick reads later to restore the large face. Any other number
		// skips straight to the base call.
		if( paramViewNumber == 1 ){ //食器棚
			commentCler ();
			baseCharaLargeNo();
			bHeroineFlg = false;
		} else if( paramViewNumber == 2 ){ //部屋
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
			
			//2階表示ない時、脚立追加
			if (bSecondFloorFlg) {
				goSecondfloor.SetActive(true);
			} else {
				goSecondfloor.SetActive(false);
			}
			
		} else if( paramViewNumber == 3 ){ //洗濯機
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if( paramViewNumber == 4 ){ //流し
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if( paramViewNumber == 5 ){ //風呂場
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if( paramViewNumber == 6 ){ //ヘロイン
			commentCler ();
			baseCharaLargeNo ();
			largeFaceChange(1);
			bHeroineFlg = true;
		} else if( paramViewNumber == 7 ){
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		}
		
		//5/4追加。子クラス側と親クラス側の処理を入れ換えました。
		baseFooterViewChangeClick (paramViewNumber);
	}
	
	
	/************* クリック時処理 *************/
	//InitBoxChildのみOutボタン押下後処理
	//アイテム取得数依存で処理が異なるので、子クラス個別処理を実施　5/6
	void comment(string[] argumentArr){
		
		// int.Parse throws if the first element is not a number. Element 1 is the name that picks
		// the case below.
		var intArgument = int.Parse (argumentArr [0]);
		var strArgument = argumentArr [1];
		
		// While a conversation is showing, further clicks are ignored. bCommentFlg is set to true
		// below and is not cleared in this class.
		if (bCommentFlg == true) {
			return;
		}
		
		//全文字表示中は、クリック後は動かない様にする（文字化け防止措置）
		commentClerStage ();
		
		//画像連打防止
		if (bCommentFlg == false) {
			AudioManager.instance.Button.Play();
			bCommentFlg = true;
			goCharaAll.SetActive (true);
			// A name with no case still sets bCommentFlg and shows goCharaAll, but shows no
			// conversation.
			switch(strArgument){
				
			case "Door":
				goBg1_fukidashi1.SetActive (true);
				goText1.SetActive (true);
				faceChange(1);
				break;
				
			case "Hole":
				
				//穴　アイテム効果で文章変更
				if(bItemChoiceAubeFlg && bAubeBrainFlg){
					if(intArgument == 4){
						AudioManager.instance.AubeSet.Play();
						StartCoroutine("WaitForAube");
					} else {
						goStage1_fukidashi4.SetActive(true);
						goText1.SetActive (true);
						faceChange(1);
					}
				} else if(bItemChoiceAubeFlg){
					goStage1_fukidashi4.SetActive(true);
					goText1.SetActive (true);
					faceChange(1);
				} else {
					AudioManager.instance.Door.Play();
					goStage1_fukidashi1.SetActive(true);
					goText1.SetActive (true);
					faceChange(1);
				}
				break;
				
			case "CompAube":
				goStage2_fukidashi12.SetActive(true);
				goText1.SetActive (true);
				faceChange(1);
				break;
				
			case "Blockade":
				
				if(bItemChoiceNataFlg){
					//防護壁クリア　→　2階へ
					AudioManager.instance.Gasagoso.Play();
					// This starts the plate animation and, in the same step, marks the second
					// floor as open. The zoom-out button is wired to zoomEndClick with this
					// click's arguments, and the footer buttons are hidden until that button is
					// used.
					StartCoroutine(plateScreen());
					bSecondFloorFlg = true;
					goFooterZmOutBtn.SetActive(true);
					itemIconGbmChange(gbmFooterZmOutBtn, intArgument, strArgument, "zoomEndClick");
					gbmFooterZmOutBtn.arrFlg = true;
					goFooterBtnLeft.SetActive(false);
					goFooterBtnRight.SetActive(false);
				}else{
					bCommentFlg = true;
					goBg2_fukidashi1.SetActive (true);
					goText1.SetActive (true);
					faceChange(1);
				}
				break;
				
			case "Cupboard":
				goBg1_fukidashi3.SetActive (true);
				goText1.SetActive (true);
				faceChange(1);
				break;
				
			case "Sink":
				goBg4_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			case "Refrigerator":
				goBg4_fukidashi2_2.SetActive (true);
				goText1.SetActive (true);
				faceChange(1);
				break;
				
			case "BathRoomDoor":
				goBg5_fukidashi1.SetActive (true);
				goText1.SetActive (true);
				faceChange(1);
				break;
				
			case "Toilet":
				goBg6_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			case "Heroine":
				goStage4_fukidashi1.SetActive(true);
				goText1.SetActive (true);
				// Large face 3 together with the disabled collider marks this conversation.
				// commentCler checks for goFaceLarge3 to undo both.
				largeFaceChange(3);
				goCharaLarge.GetComponent<BoxCollider>().enabled = false;
				break;
				
			case "Umbrella":
				goBg1_fukidashi2.SetActive (true);
				goText1.SetActive (true);
				faceChange(1);
				break;
			}
		}
	}
	
	
	//長い文章専用コンメント（回数設定）
	void longComment(string textype){
		// Only "stage1_fukidashi2" is handled: it replaces part 1 of the Hole text with part 2.
		// Any other value does nothing.
		switch (textype) {
			
		case "stage1_fukidashi2":
			goStage1_fukidashi1.SetActive(false);
			goStage1_fukidashi2.SetActive(true);
			break;
		}
	}
	
	
	//アウベ扉演出（アイテム効果措置：穴×アウベ）
	IEnumerator WaitForAube() {
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		
		//自機アイテム
		if(bUmbrellaGetFlg){		bcIconUmbrella.enabled	= false;
		}else if(!bUmbrellaGetFlg){	goUmbrella.GetComponent<BoxCollider>().enabled = false;
		}
		if(bScoopGetFlg){	bcIconScoop.enabled		= false; }
		if(bHeraGetFlg){	bcIconHera.enabled		= false; }
		
		goAube4Comp.SetActive(true);
		costItemIcon(goIconAube0, itemIconAube0Gbm);
		
		//バイブ演出
		iTween.ShakePosition(goPanelView1, iTween.Hash("x",0.01));
		
		yield return new WaitForSeconds(2f);
		
		goStage4_fukidashi11.SetActive(true);
		goText1.SetActive (true);
		faceChange(2);
		
		//エスケープ可能化
		setEscapeFlg(true);
	}
	
	//頭蓋骨（アイテム効果措置：頭蓋骨×ヘラ）
	void openSkull() {
		// Works only while Hera is the selected item. bSkullOpenFlg set here is the condition
		// brainTouch needs.
		if(bItemChoiceHeraFlg){
			AudioManager.instance.Break.Play();
			commentClerStage();
			goZmSkullHead.SetActive(false);
			bSkullOpenFlg = true;
			
			goStage4_fukidashi9.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			
			//脳ミソありだったら　アウベ決定
			if(!bAubeBrainFlg){
				AudioManager.instance.Heart2.Play();
			}
		}
	}
	//脳（アイテム効果措置：脳ミソ×アウベ→「アウベ」入手）
	//bSkullOpenFlgを条件に足す。
	void brainTouch() {
		// Both conditions are needed: Aube selected and the skull already opened by openSkull.
		// WaitForTime runs until its first yield before bAubeBrainFlg is set.
		if (bItemChoiceAubeFlg && bSkullOpenFlg){
			AudioManager.instance.Heart2.Stop();
			AudioManager.instance.Aube.Play();
			StartCoroutine(WaitForTime());	//ゾーム画面の写真顕示
			bAubeBrainFlg = true;
		} else {
			return;
		}
	}
	
	//アウベ間開演出
	IEnumerator WaitForTime() {
		// The item icon colliders stay off for the 2-second wait below. Taps on other items during
		// the effect are ignored, and the colliders are turned back on at the end.
		bcIconAube0.enabled 			= false;
		goIconUmbrella.GetComponent<BoxCollider>().enabled = false;
		goIconScoop.GetComponent<BoxCollider>().enabled = false;
		goIconHera.GetComponent<BoxCollider>().enabled = false;
		
		goFooterZmOutBtn.SetActive(false);
		// The owned Aube icon switches to its changed sprite here, before the zoom panel reopens.
		uisItemIconAube0Img.spriteName = "itemicon_aube4";
		
		// This also hides goZmAube; AubeScreen turns it back on before its first yield. The
		// collider is switched off after that so the fading image cannot be clicked.
		zmObjAllNoneActive();
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		
		goPanelZoom.SetActive(true);
		uisgoZmAubeImg.spriteName = "item_stage4_aube";
		
		StartCoroutine(AubeScreen());
		
		goZmAube.GetComponent<BoxCollider>().enabled	= false;
		yield return new WaitForSeconds(2f);
		
		goZmSkullBrain.SetActive(false);
		
		goStage4_fukidashi10.SetActive(true);
		// Replaces the openSkull text (bubble 9) with the brain-result text.
		goStage4_fukidashi9.SetActive(false);
		goText1.SetActive(true);
		faceChange(1);
		
		goFooterZmOutBtn.SetActive(true);
		// Rewires the zoom-out button so that closing this zoom goes through zoomEndClick's "Aube"
		// case, using the Aube icon's slot number to clear its highlight.
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		gbmFooterZmOutBtn.strArgument = "Aube";
		gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
		
		bcIconAube0.enabled = true;
		goIconUmbrella.GetComponent<BoxCollider>().enabled = true;
		goIconScoop.GetComponent<BoxCollider>().enabled = true;
		goIconHera.GetComponent<BoxCollider>().enabled = true;
	}
	//アウベ間開演出：テキストフェード処理
	IEnumerator AubeScreen () {
		//フラッシュ（0928修正）
		StartCoroutine("playFlashBg");
		
		UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget>();
		uiwgoAube.color = new Color(1f, 1f, 1f, 1f);
		float Alphavalue = 0f;
		double waited = 0;
		goZmAube.SetActive(true);
		// No yield comes before the first update, so the opaque colour set above is never drawn.
		// The first frame shows alpha 0.004. The image gains 0.004 alpha per frame, so it needs
		// about 250 frames to reach full alpha (about 4 seconds at 60 fps), and the speed depends
		// on the frame rate.
		while (1f >= Alphavalue) {
			waited += Time.deltaTime;
			Alphavalue += 0.004f;
			uiwgoAube.color = new Color(1f, 1f, 1f, Alphavalue);
			yield return 0;
		}
	}
	
	//防御壁演出（アイテム効果措置：防御壁×ナタ）
	IEnumerator plateScreen () {
		//部屋入室時点では、アイテムのBoxColliderは無効なので、初回のみ処理
		bcIconAube0.enabled = false;
		// The Nata icon and the plate stay switched off after the effect. Only the other icons and
		// the storeroom are switched back on at the end.
		goIconUmbrella.GetComponent<BoxCollider>().enabled 	= false;
		goIconScoop.GetComponent<BoxCollider>().enabled 		= false;
		goIconHera.GetComponent<BoxCollider>().enabled 		= false;
		goStoreRoomTouch.GetComponent<BoxCollider>().enabled 	= false;
		goIconNata.GetComponent<BoxCollider>().enabled 		= false;
		goPlate.GetComponent<BoxCollider>().enabled			= false;
		
		//バイブ演出
		iTween.ShakePosition(goPlate, iTween.Hash("y",0.04,"speed",8f,"looptype",iTween.LoopType.loop));
		goPlateImg.GetComponent<TweenAlpha>().enabled = true;
		
		yield return new WaitForSeconds(2.3f);
		
		//バイブ解除後演出
		AudioManager.instance.Break.Play();
		
		goZmNata.GetComponent<BoxCollider>().enabled = false;
		uisgoZmNataImg.spriteName = "item_stage4_nata2";
		
		goPanelZoom.SetActive(true);
		goZmNata.SetActive(true);
		goZmBg2.SetActive(true);
		// The Nata zoom opens in the same state a zoom click would set. zoomOutCommentCler then
		// closes it on the next commentCler, because bSecondFloorFlg and bNataGetFlg are both
		// true.
		bIsZoom = true;
		
		goStage4_fukidashi7.SetActive(true);
		goText1.SetActive (true);
		faceChange(1);
		
		goPlate.SetActive(false);
		gofloor02.SetActive(false);
		
		bcIconAube0.enabled = true;
		goIconUmbrella.GetComponent<BoxCollider>().enabled = true;
		goIconScoop.GetComponent<BoxCollider>().enabled = true;
		goIconHera.GetComponent<BoxCollider>().enabled = true;
		goStoreRoomTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	
	
	/************* ズーム系クリック時処理 *************/
	//アイテムズーム　イベントクリック時処理
	void zoomStartClick(string[] argumentArr){
		
		var intArgument = int.Parse (argumentArr [0]);
		var strArgument = argumentArr [1];
		
		commentCler ();
		baseCharaLargeNo ();
		
		zmObjAllNoneActive ();
		
		goCharaAll.SetActive(true);
		// Both floors are hidden while zoomed. zoomEndClick shows them again when bSecondFloorFlg
		// is set.
		goFirstFloor.SetActive(false);
		goSecondfloor.SetActive(false);
		
		if (bIsZoom == true) {
			charTextReset ();
		}
		
		commentClerStage();
		
		//よく使う処理は、前もって親クラスStageObjに定義しておく　5/6
		baseZoomStartClick (strArgument, intArgument);
		
		switch (strArgument) {	//5/6
		case "Aube":
			//自機アイテムと処理共有：アウベ様
			if(bAubeGetFlg){
				goZmBg2.SetActive(true);
				goZmAube.GetComponent<BoxCollider>().enabled = false;
			}
			goZmAube.SetActive(true);
			
			// The Aube zoom shows the brain-result text once bAubeBrainFlg is set, and the plain
			// item text before that.
			if(bAubeBrainFlg){
				goStage4_fukidashi10.SetActive(true);
			}else{
				goStage4_fukidashi6.SetActive(true);
			}
			
			goText1.SetActive(true);
			faceChange(1);
			break;
			
			
		case "Nata":
			//自機アイテムと処理共有：ナタ
			if(bNataGetFlg){
				goZmBg2.SetActive(true);
				goZmNata.GetComponent<BoxCollider>().enabled = false;
			}
			
			goZmNata.SetActive(true);
			goStage4_fukidashi2.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
			
		case "Umbrella":
			//自機アイテムと処理共有：傘
			if(bUmbrellaGetFlg){
				goZmBg2.SetActive(true);
				goZmUmbrella.GetComponent<BoxCollider>().enabled = false;
			}
			
			goZmUmbrella.SetActive(true);
			goStage4_fukidashi3.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
			
			
		case "Hera":
			//自機アイテムと処理共有：ヘラ
			if(bHeraGetFlg){
				goZmBg2.SetActive(true);
				goZmHera.GetComponent<BoxCollider>().enabled = false;
			}
			
			goZmHera.SetActive(true);
			goStage4_fukidashi5.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
			
		case "Scoop":
			//自機アイテムと処理共有：スコップ
			if(bScoopGetFlg){
				goZmBg2.SetActive(true);
				goZmScoop.GetComponent<BoxCollider>().enabled = false;
			}
			
			goZmScoop.SetActive(true);
			goStage4_fukidashi4.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
			
		case "Skull":
			//共有アイテム：頭蓋骨
			goZmSkull.SetActive(true);
			goZmSkullHead.SetActive(true);
			
			//アウベ演出済の時は脳ミソ見えなくする
			if(bAubeBrainFlg){
				goZmSkullBrain.SetActive(false);
			}else{
				goZmSkullBrain.SetActive(true);
			}
			
			goStage4_fukidashi8.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
			
		case "Monooki":
			baseCharaLargeNo();
			
			//アウベ演出非表示
			if(bAubeGetFlg){
				goAube.SetActive(false);
			} else {
				goAube.SetActive(true);
			}
			goZmMonooki.SetActive(true);
			goBg2_fukidashi2.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
			
			
		}
	}
	
	
	//ダブルズームにつき、Start側の瞬き、EndClickを変更
	void zoomDoubleStartClick(string[] argumentArr){
		
		var intArgument = int.Parse (argumentArr [0]);
		var strArgument = argumentArr [1];
		
		// This is a second-level zoom opened from the Monooki view. Only Aube is handled, and only
		// while it is not owned. An owned Aube returns after the base call with nothing else
		// changed.
		baseZoomStartClick (strArgument, intArgument);		//5/6
		
		switch (strArgument) {		//5/6
		case "Aube":
			//自機アイテムと処理共有
			if (!bAubeGetFlg) {
				goZmBg2.SetActive (true);
				goZmAube.SetActive (true);
				goBg2_fukidashi2.SetActive (false);
				goStage4_fukidashi6.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				// Points the zoom-out button at zoomDoubleEndClick, so the next press goes back to
				// the Monooki view instead of closing the zoom.
				itemIconGbmChange (gbmFooterZmOutBtn, intArgument, strArgument, "zoomDoubleEndClick");
			} else {
				return;
			}
			break;
		}
	}
	
	
	//Ｚｏｏｍ共有処理
	void zoomEndClick(string[] argumentArr){
		
		var intArgument = int.Parse (argumentArr [0]);
		var strArgument = argumentArr [1];
		
		baseZoomEndClick (strArgument, intArgument);
		
		zmObjAllNoneActive ();
		commentCler ();
		charTextReset ();
		
		// Each item case deselects its item: it clears the highlight on slot intArgument, hides
		// the zoom object, rewires the icon back to itemChoiceOn and clears its choice flag.
		switch (strArgument) {		//5/6
			
		case "Aube":
			chgItemChoiceBg (false, intArgument);
			goZmAube.SetActive (false);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			bItemChoiceAubeFlg = false;
			break;
			
		case "Nata":
			chgItemChoiceBg (false, intArgument);
			goZmNata.SetActive (false);
			itemIconNataGbm.functionName = "itemChoiceOn";
			bItemChoiceNataFlg = false;
			break;
			
		case "Umbrella":
			chgItemChoiceBg (false, intArgument);
			goZmUmbrella.SetActive (false);
			itemIconUmbrellaGbm.functionName = "itemChoiceOn";
			bItemChoiceUmbrellaFlg = false;
			break;
			
		case "Hera":
			chgItemChoiceBg (false, intArgument);
			goZmHera.SetActive (false);
			itemIconHeraGbm.functionName = "itemChoiceOn";
			bItemChoiceHeraFlg = false;
			break;
			
		case "Scoop":
			chgItemChoiceBg (false, intArgument);
			goZmScoop.SetActive (false);
			itemIconScoopGbm.functionName = "itemChoiceOn";
			bItemChoiceScoopFlg = false;
			break;
			
		case "Skull":
			goZmSkull.SetActive (false);
			goZmSkullHead.SetActive (false);
			
			// The Skull zoom can be closed with any item selected, so every selected item is
			// deselected here using its own slot. Nata is not in this list.
			if (bItemChoiceHeraFlg) {
				chgItemChoiceBg(false, itemIconHeraGbm.intArgument);
				itemIconHeraGbm.functionName = "itemChoiceOn";
				bItemChoiceHeraFlg = false;
			}
			
			if (bItemChoiceAubeFlg) {
				chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
			}
			
			if (bItemChoiceScoopFlg) {
				chgItemChoiceBg(false, itemIconScoopGbm.intArgument);
				itemIconScoopGbm.functionName = "itemChoiceOn";
				bItemChoiceScoopFlg = false;
			}
			
			if (bItemChoiceUmbrellaFlg) {
				chgItemChoiceBg(false, itemIconUmbrellaGbm.intArgument);
				itemIconUmbrellaGbm.functionName = "itemChoiceOn";
				bItemChoiceUmbrellaFlg = false;
			}
			
			commentCler ();
			
			//最終奥地のため、フッターボタン消去
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
			break;
		}
		
		//家演出保険
		if (bSecondFloorFlg) {
			goFirstFloor.SetActive(true);
			goSecondfloor.SetActive(true);
		}
		
		// Views 7 and 8 hide the footer buttons that commentCler turned back on above.
		if (panelViewNumber == 7 || panelViewNumber == 8) {
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		}
		
		//ヘロイン用コード 0329
		if (bHeroineFlg ){
			commentCler();
			baseCharaLargeNo();
			largeFaceChange(1);
		}
	}
	
	
	//ダブルズームＥｎｄ処理
	void zoomDoubleEndClick(string[] argumentArr) {
		var intArgument = int.Parse (argumentArr [0]);
		var strArgument = argumentArr [1];
		
		goZmBg2.SetActive(false);
		
		commentClerStage();
		
		switch (strArgument) {
		case "Aube":
			//アウベを手に入れたか判定しつつ、elseで戻しておくこと
			if(bAubeGetFlg){
				goAube.SetActive(false);
			} else {
				goAube.SetActive(true);
			}
			goZmAube.SetActive(false);
			goZmMonooki.SetActive(true);
			goBg2_fukidashi2.SetActive(true);
			goText1.SetActive (true);
			goCharaSmall.SetActive(true);
			goFace1.SetActive(true);
			// Points the zoom-out button back at zoomEndClick, so the next press closes the zoom.
			itemIconGbmChange(gbmFooterZmOutBtn, intArgument, strArgument, "zoomEndClick");
			break;
		}
	}
	
	
	
	/************* ズームからの自機アイテム追加処理 *************/
	//5/6
	void itemGet(string itemType){
		AudioManager.instance.Item.Play();
		var itemno = 0;
		// "Photo" keeps slot 0 and has no case below, so it only plays the item sound.
		if (itemType != "Photo") {
			itemno = itemGetNo();
		}
		
		switch (itemType) {
		case "Aube":
			// Aube is picked up inside the Monooki double zoom. Unlike the other items it skips
			// baseZoomEndItemGet and commentCler and keeps the zoom open on the Monooki text. The
			// zoom-out button is reset from zoomDoubleEndClick to zoomEndClick.
			bAubeGetFlg = true;
			goIconAube0.SetActive(true);
			itemIconPosition(goIconAube0, itemno);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			itemIconAube0Gbm.intArgument = itemno;
			itemIconAube0Gbm.strArgument = itemType;
			
			goAube.SetActive(false);
			goZmAube.SetActive(false);
			goStage4_fukidashi6.SetActive(false);
			goBg2_fukidashi2.SetActive(true);
			goText1.SetActive(true);
			goCharaSmall.SetActive(true);
			goFace1.SetActive(true);
			goZmBg2.SetActive(false);
			goAube.SetActive(false);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			break;
			
		case "Umbrella":
			baseZoomEndItemGet ();
			commentCler ();
			bUmbrellaGetFlg = true;
			goUmbrella.SetActive (false);
			goZmUmbrella.SetActive(false);
			goIconUmbrella.SetActive(true);
			// The new icon is wired to itemChoiceOn with its slot number and name, so tapping it
			// selects the item.
			itemIconGbmChange (itemIconUmbrellaGbm, itemno, itemType, "itemChoiceOn");
			itemIconPosition(goIconUmbrella, itemno);
			break;
			
		case "Scoop":
			baseZoomEndItemGet ();
			commentCler ();
			bScoopGetFlg = true;
			goScoop.SetActive (false);
			goZmScoop.SetActive(false);
			goIconScoop.SetActive(true);
			itemIconGbmChange (itemIconScoopGbm, itemno, itemType, "itemChoiceOn");
			itemIconPosition(goIconScoop, itemno);
			break;
			
		case "Nata":
			baseZoomEndItemGet ();
			commentCler ();
			bNataGetFlg = true;
			goNata.SetActive(false);
			goZmNata.SetActive (false);
			goIconNata.SetActive (true);
			itemIconGbmChange (itemIconNataGbm, itemno, itemType, "itemChoiceOn");
			itemIconPosition(goIconNata, itemno);
			break;
			
		case "Hera":
			baseZoomEndItemGet ();
			commentCler ();
			bHeraGetFlg = true;
			goHera.SetActive (false);
			goZmHera.SetActive(false);
			goIconHera.SetActive (true);
			itemIconGbmChange (itemIconHeraGbm, itemno, itemType, "itemChoiceOn");
			itemIconPosition(goIconHera, itemno);
			break;
		}
	}
	
	
	/************* その他、共有処理 *************/
	//自機アイテム全非表示
	void zmObjAllNoneActive(){
		// This includes the goAube scene object, so callers that need it shown (the Monooki case,
		// zoomDoubleEndClick) must turn it back on afterwards.
		baseZmObjAllNoneActive ();
		
		goZmAube.SetActive(false);
		goZmAube4.SetActive(false);
		goAube.SetActive(false);	//自機アイテムと処理共有
		goZmNata.SetActive(false);
		goZmUmbrella.SetActive(false);
		goZmScoop.SetActive(false);
		goZmHera.SetActive(false);
		goZmSkull.SetActive(false);
		goZmSkullHead.SetActive(false);
		goZmSkullBrain.SetActive(false);
	}	
	
	void itemChoiceOn(string[] argumentArr){
		
		// The select sound plays before the name check, so even names that are rejected below play
		// it.
		AudioManager.instance.ItemSelect.Play();
		
		var intArgument = int.Parse (argumentArr [0]);
		var strArgument = argumentArr [1];
		
		if (strArgument != "Aube" 
		    && strArgument != "Umbrella" 
		    && strArgument != "Nata" 
		    && strArgument != "Hera" 
		    && strArgument != "Scoop") 
		{
			return;
		}
		
		var noChgNo = 0;
		var zmNo = 0;
		
		//最初にすべて非表示に変更
		if(!bIsZoom){
			if (bItemChoiceAubeFlg) {
				noChgNo = 1;
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			} 
			if (bItemChoiceNataFlg) {
				noChgNo = 2;
				bItemChoiceNataFlg = false;
				itemIconNataGbm.functionName = "itemChoiceOn";
			} 
			if (bItemChoiceUmbrellaFlg) {
				noChgNo = 3;
				bItemChoiceUmbrellaFlg = false;
				itemIconUmbrellaGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceHeraFlg) {
				noChgNo = 4;
				bItemChoiceHeraFlg = false;
				itemIconHeraGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceScoopFlg) {
				noChgNo = 5;
				bItemChoiceScoopFlg = false;
				itemIconScoopGbm.functionName = "itemChoiceOn";
			}
			
		} else if (bIsZoom){
			if(itemIconAube0Gbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
			}
			if(itemIconNataGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconNataGbm.intArgument);
				itemIconNataGbm.functionName = "itemChoiceOn";
				bItemChoiceNataFlg = false;
			}
			if(itemIconUmbrellaGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconUmbrellaGbm.intArgument);
				itemIconUmbrellaGbm.functionName = "itemChoiceOn";
				bItemChoiceUmbrellaFlg = false;
			}
			if(itemIconHeraGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconHeraGbm.intArgument);
				itemIconHeraGbm.functionName = "itemChoiceOn";
				bItemChoiceHeraFlg = false;
			}
			if(itemIconScoopGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconScoopGbm.intArgument);
				itemIconScoopGbm.functionName = "itemChoiceOn";
				bItemChoiceScoopFlg = false;
			}
		}
		
		//後から判断すると挙動だるいので先に非表示。
		if (noChgNo != 0) {
			ofItemIconChoiceOtherBg(intArgument);
		}
		
		//選択アイテムのみ表示
		chgItemChoiceBg(true, intArgument);
		
		// The chosen icon is rewired to zoomStartClick, so a second tap on a selected item opens
		// its zoom. zoomEndClick rewires it back to itemChoiceOn.
		switch (strArgument) {
		case "Aube":
			itemIconGbmChange(itemIconAube0Gbm, intArgument, strArgument, "zoomStartClick");
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if(bIsZoom){
				itemIconGbmChange(itemIconAube0Gbm, intArgument, strArgument, "zoomStartClick");
				itemIconAube0Gbm.arrFlg = true;
			}
			break;
			
		case "Nata":
			itemIconGbmChange(itemIconNataGbm, intArgument, strArgument, "zoomStartClick");
			itemIconNataGbm.arrFlg = true;
			bItemChoiceNataFlg = true;
			if(bIsZoom){
				itemIconGbmChange(itemIconNataGbm, intArgument, strArgument, "zoomStartClick");
				itemIconNataGbm.arrFlg = true;
			}
			break;
			
		case "Umbrella":
			itemIconGbmChange(itemIconUmbrellaGbm, intArgument, strArgument, "zoomStartClick");
			itemIconUmbrellaGbm.arrFlg = true;
			bItemChoiceUmbrellaFlg = true;
			if(bIsZoom){
				itemIconGbmChange(itemIconUmbrellaGbm, intArgument, strArgument, "zoomStartClick");
				itemIconUmbrellaGbm.arrFlg = true;
			}
			break;
			
		case "Hera":
			itemIconGbmChange(itemIconHeraGbm, intArgument, strArgument, "zoomStartClick");
			itemIconHeraGbm.arrFlg = true;
			bItemChoiceHeraFlg = true;
			if(bIsZoom){
				itemIconGbmChange(itemIconHeraGbm, intArgument, strArgument, "zoomStartClick");
				itemIconHeraGbm.arrFlg = true;
			}
			break;
			
		case "Scoop":
			itemIconGbmChange(itemIconScoopGbm, intArgument, strArgument, "zoomStartClick");
			itemIconScoopGbm.arrFlg = true;
			bItemChoiceScoopFlg = true;
			if(bIsZoom){
				itemIconGbmChange(itemIconScoopGbm, intArgument, strArgument, "zoomStartClick");
				itemIconScoopGbm.arrFlg = true;
			}
			break;
		}
	}
	
	//5/6追加。
	void clearClick() {
		// Clear handling is done entirely by the base class.
		baseClearClick ();
	}
}
