/*
 * Runs one stage of a point-and-click escape scene on top of StageObj3: UI callbacks pass a
 * string[] holding a number and a type key, and each method switches on that key to turn speech
 * bubbles, zoom views, item icons and the heroine on or off. Base-class flags such as item got,
 * item selected, knife used on the doll, aube placed at the mouth, refrigerator open and photo got
 * decide which bubble a tap shows, so the same tap gives different text as the puzzle moves on.
 * Item icons and the zoom-out button are rewired by writing a method name of this class and its
 * arguments into their gbm fields. That rewiring is how a second tap on a selected icon zooms it,
 * and how zoom-out returns from one or two zoom levels. The puzzle chain is knifeMouthTouch, then
 * mouthTouch, then a Hole comment with target 3, which starts WaitForAube and sets the escape
 * flag; a four-dial lock opens the refrigerator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

//ステージスクリプト
public class Stage3 : StageObj3 {
	//コメントキーと付近距離キー情報
	private static Dictionary<string, int> footerKillKeyDic;//足下コメント時の付近キー情報 

	private static Dictionary<string, int> doorKillKeyDic;//ドアのコメント時の付近キー情報 
	private static Dictionary<string, int> holeKillKeyDic;//穴のコメント時の付近キー情報 
	private static Dictionary<string, int> compAubeKillKeyDic;//歯車がかっちり付いているアウベのコメント時の付近キー情報
	private static Dictionary<string, int> umbrellaKillKeyDic;//傘のコメント時の付近キー情報 
	private static Dictionary<string, int> blockadeKillKeyDic;//バリケードのコメント時の付近キー情報
	private static Dictionary<string, int> cupboardKillKeyDic;//食器棚 大のコメント時の付近キー情報
	private static Dictionary<string, int> sinkKillKeyDic;//シンクのコメント時の付近キー情報

	//スクリプトawake
	private void Awake() {
		objAwake();	
	} 

	//スクリプトUpdate
	private void Update(){
		//basestage baseupdate
		baseUpdate ();

		//基本Stage1独自
		//1:瞬きシステム
		fBlinkTime = fBlinkTime + Time.deltaTime;
		// Once the accumulated time passes fClearBlinkTime a blink starts, and WaitForIt sets
		// fBlinkTime back to 0 before its first yield, so Update starts it once per threshold
		// crossing and not on every later frame.
		if (fClearBlinkTime < fBlinkTime) {
			//瞬き開始
			StartCoroutine(WaitForIt());
		}

	}

	//瞬きシステム コルーチン
	IEnumerator WaitForIt() {
		//1:瞬き時間初期化
		fBlinkTime = 0;
		//2:瞬き終了
		if(goFace1.activeInHierarchy){
			// A face is switched only while it is active in the hierarchy, but both are Reset
			// below regardless of whether they are active.
			uisaFace1.enabled = false;
		}
		if(goFaceLarge1.activeInHierarchy){
			uisaFaceLarge1.enabled = false;
		}
		//3:瞬き初期化
		uisaFace1.Reset();   
		uisaFaceLarge1.Reset();   
		//4:間隔時間は5秒から15秒
		yield return new WaitForSeconds(UnityEngine.Random.Range(5.0f,15.0f));
		// The wait is a random 5 to 15 seconds, so the face stays switched off for that long
		// before Blink turns it back on.
		Blink();
	} 
	
	//瞬き
	void Blink() {
		// Undoes what WaitForIt switched off, again only for faces that are currently active.
		if(goFace1.activeInHierarchy){
			uisaFace1.enabled = true;
		}
		if(goFaceLarge1.activeInHierarchy){
			uisaFaceLarge1.enabled = true;
		}
	}

	//足下クリア
	private void commentClerStage(){
		//共通
		//バロメーター
		goStage3_fukidashi1.SetActive(false);
		// Hides every bubble a comment or zoom in this stage can show, so a bubble left from an
		// earlier tap does not stay on screen next to the new one.
		goStage3_fukidashi2.SetActive(false);
		goStage3_fukidashi3.SetActive(false);
		goStage3_fukidashi4.SetActive(false);
		goStage3_fukidashi5.SetActive(false);
		goStage3_fukidashi6.SetActive(false);

		//尚志1
		goStage1_fukidashi1.SetActive(false);
		goStage1_fukidashi2.SetActive(false);
		goStage1_fukidashi4.SetActive(false);

		//尚志2
		goStage2_fukidashi11.SetActive(false);
		goStage2_fukidashi12.SetActive(false);
	}

	//足下クリック
	private void commentCler(){
		//basestage charTextReset
		charTextReset ();
		//Stage1独自
		//footer処理
		//1:足下コメントクリア
		commentClerStage();
		//2:ズーム画像等撤去
		zmObjAllNoneActive();
		//3:足下ボタン表示
		goFooterBtnLeft.SetActive(true);
		// The left and right footer buttons are shown again here because WaitForAube and
		// WaitForTimeMouth hide them; any path through commentCler restores navigation.
		goFooterBtnRight.SetActive(true);

	}

	//footerの画像切り替え
	private void footerViewChangeClick(int paramViewNumber){
		//basestage baseFooterViewChangeClick
		baseFooterViewChangeClick (paramViewNumber);

		//Stage1独自
		if (paramViewNumber == 1) {
			// Views 1 to 6 all clear comments and large characters first; only view 2 shows the
			// heroine, and the others clear bHeroineFlg. A view number outside 1 to 6 runs only
			// the base call and leaves the flag as it was.
			commentCler();
			//Stage1独自表示
			//ステージ１独自大きい人物等消去
			baseCharaLargeNo();
			// bHeroineFlg is read by zoomEndClick to put the heroine back after a zoom, so it must
			// follow the view that is currently shown.
			bHeroineFlg = false;
		} else if (paramViewNumber == 2) {
			commentCler();
			//Stage1独自表示
			//ステージ１独自大きい人物等消去
			baseCharaLargeNo();
			//ヒロイン登場
			goHeroine.SetActive (true);
			goHeroine_Face1.SetActive(true);
			//フラグ
			bHeroineFlg = true;
		} else if (paramViewNumber == 3) {
			commentCler();
			//Stage1独自表示
			//ステージ１独自大きい人物等消去
			baseCharaLargeNo();

			bHeroineFlg = false;
		} else if (paramViewNumber == 4) {
			commentCler();
			//Stage1独自表示
			//ステージ１独自大きい人物等消去
			baseCharaLargeNo();
			
			bHeroineFlg = false;
		}else if (paramViewNumber == 5) {
			commentCler();
			//Stage1独自表示
			//ステージ１独自大きい人物等消去
			baseCharaLargeNo();

			bHeroineFlg = false;
		}else if (paramViewNumber == 6) {
			commentCler();
			//Stage1独自表示
			//ステージ１独自大きい人物等消去
			baseCharaLargeNo();

			bHeroineFlg = false;
		}
	}

	//コメント内容編集
	private void comment(string[] argumentArr){
		//1:引数を整数に変換 変換する配列の第一引数が対象者
		int paramintcomment = int.Parse(argumentArr[0]);
		//2:引数を文字列に変換 変換する配列の第二引数がコメント種類
		string paramintCommentType = argumentArr[1];

		//basestage comment
		if (bCommentFlg) {
			// While a comment is already shown, further comment taps are ignored until something
			// clears bCommentFlg.
			return;
		}
		//Stage1独自
		//1:コメントとキャラクター消去
		commentClerStage();
		
		//basestage comment
		//2:フラグが立っている場合(すでにTextを表示ずみ)は位置だけを戻す
		if (!bCommentFlg) {
			//4:効果音
			AudioManager.instance.Button.Play();
			//5:コメントフラグON
			bCommentFlg = true;
			//6:キャラクターを表示させる
			goCharaAll.SetActive(true);
			//テキスト分コメントを出す
			switch (paramintCommentType) {  
			// Each key turns on one bubble plus the shared text, small character and face; an
			// unknown key turns on only goCharaAll, plays the sound and leaves bCommentFlg set.
			case "Door":
				goBg1_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				break;	
			case "Hole":  
				// The Hole text depends on puzzle progress. With the aube selected and already
				// placed at the mouth, target 3 runs the finishing sequence. Any other target with
				// the aube selected shows bubble 4, and with no aube selected the Door sound plays
				// with bubble 1.
				if (bItemChoiceAubeFlg && bAubeMouthFlg) {
					if(paramintcomment == 3){
						AudioManager.instance.AubeSet.Play();
						// Started by name, so it must match the WaitForAube coroutine below; that
						// coroutine ends by calling setEscapeFlg(true).
						StartCoroutine("WaitForAube");
					}else{
						goStage1_fukidashi4.SetActive(true);
						goText1.SetActive(true);
						goCharaSmall.SetActive(true);
						goFace1.SetActive(true);
					}
				}else if (bItemChoiceAubeFlg) {
					goStage1_fukidashi4.SetActive(true);
					goText1.SetActive(true);
					goCharaSmall.SetActive(true);
					goFace1.SetActive(true);
				}else{
					AudioManager.instance.Door.Play();
					// The Hole key uses a Stage1 bubble, not a Stage3 one, and commentClerStage
					// hides it again.
					goStage1_fukidashi1.SetActive(true);//穴２→穴１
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
				goBg1_fukidashi3.SetActive(true);//食器棚大→食器棚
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
			case "Heroine":
				// Unlike the other keys, this shows the heroine's first face and hides faces 2 and
				// 4 instead of the small character, since the heroine is already on screen.
				goStage3_fukidashi1.SetActive(true);	
				goHeroine_Face4.SetActive(false);
				goHeroine_Face2.SetActive(false);
				goHeroine_Face1.SetActive(true);		
				goText1.SetActive(true);
				break;
			} 
		}

	}

	//長文
	private void longComment(string textype){  
		// Only this one key is handled; the first bubble is swapped for its continuation, and any
		// other key does nothing.
		switch (textype) {  
		case "stage1_fukidashi2":    
			goStage1_fukidashi1.SetActive(false);  
			goStage1_fukidashi2.SetActive(true);
			break; 
		} 
	}

	//アウベコメント待機
	IEnumerator WaitForAube() {
		//足下ボタン消去
		goFooterBtnLeft.SetActive(false);
		// The footer buttons stay hidden after this coroutine ends; they return only when
		// commentCler runs.
		goFooterBtnRight.SetActive(false);

		goAube3Comp.SetActive(true);
		// The aube is used up here: its icon is passed to costItemIcon together with its gbm.
		costItemIcon (goIconAube0,itemIconAube0Gbm);
		iTween.ShakePosition(goPanelView1,iTween.Hash("x",0.01));

		// The finishing bubble, face 2 and the escape flag appear only after the 2 second shake
		// and placement have played.
		yield return new WaitForSeconds(2f);
		goStage3_fukidashi6.SetActive(true);
		goText1.SetActive(true);
		faceChange (2);
		setEscapeFlg (true);
	}

	//両眼の間を押す
	private void knifeMouthTouch(){
		// Needs the knife selected and the doll not yet cut. bKnifeDoolFlg is set in the same
		// call, so a second tap while the animation runs falls into the else branch and is
		// ignored.
		if (bItemChoiceKnifeFlg && !bKnifeDoolFlg) {
			AudioManager.instance.Doll.Play();
			StartCoroutine (WaitForTimeKnife ());
			costItemIcon (goIconKnife, itemIconKnifeGbm);
			bKnifeDoolFlg = true;
			faceChange (1);
		} else {
			return;
		}
	}

	//ナイフ2ウェイト
	IEnumerator WaitForTimeKnife() {
		//アウベ押せなくする動き
		if (bAubeGetFlg) {
			// The aube icon's collider is switched off for the length of the mouth animation, so
			// mouthTouch cannot start before this sequence finishes; it is switched back on at the
			// end.
			bcIconAube0.enabled = false;
		}
		//　フッタボタン左右消去
		goFooterZmOutBtn.SetActive (false);
		goMouthSet.SetActive(true);
		goMouth1.SetActive(true);
		goMouth2.SetActive(false);
		goMouth3.SetActive(false);

		// Three mouth frames are shown 0.5 s apart, so the final frame appears after 1.0 s and the
		// doll starts shaking at 1.5 s.
		yield return new WaitForSeconds(0.5f);
		goMouth1.SetActive(false);
		goMouth2.SetActive(true);
		goMouth3.SetActive(false);

		yield return new WaitForSeconds(0.5f);
		goMouth1.SetActive(false);
		goMouth2.SetActive(false);
		goMouth3.SetActive(true);

		yield return new WaitForSeconds(0.5f);
		DollShake();
		// Heart2 keeps playing until mouthTouch stops it.
		AudioManager.instance.Heart2.Play();
		goStage3_fukidashi4.SetActive(true);
		goBg3_fukidashi1.SetActive(false);

		faceChange (3);
		//　アウベ押せるようになる
		if (bAubeGetFlg) {
			bcIconAube0.enabled = true;
		}
		//　フッタボタン表示
		goFooterZmOutBtn.SetActive (true);
	}

	//アウベを操作する
	private void mouthTouch(){
		// Accepted only after the knife step and only once: the aube must be selected,
		// bKnifeDoolFlg set and bAubeMouthFlg still false, and the flag is then set straight away.
		if (bItemChoiceAubeFlg && bKnifeDoolFlg && !bAubeMouthFlg) {
			AudioManager.instance.Heart2.Stop();
			AudioManager.instance.Aube.Play();
			StartCoroutine (WaitForTimeMouth ());
			bAubeMouthFlg = true;
		} else {
			return;
		}
	}

	//ナイフ2ウェイト
	IEnumerator WaitForTimeMouth() {
		//アウベ画像セット
		uisItemIconAube0Img.spriteName = "itemicon_aube3";
		//ズームしているもの表示を全て消す
		zmObjAllNoneActive();
		//基本足下ボタンを消去
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		//　フッタボタン左右消去
		goFooterZmOutBtn.SetActive (false);
		//ズーム画像表示
		goPanelZoom.SetActive(true);  
		// The icon sprite is swapped first, so the inventory already shows the placed aube while
		// the zoom fades in.
		uisgoZmAubeImg.spriteName = "item_stage3_aube";
		//アウベ画像2秒フェードイン
		StartCoroutine(AubeScreen ());
		//アウベ当たり判定を消去
		goZmAube.GetComponent<BoxCollider>().enabled = false;
		// The collider on the zoomed aube stays off, so it cannot be picked up again while the 2
		// second wait and the rest of the scene play.
		yield return new WaitForSeconds(2f);
		goMouthSet.SetActive(false);
		goStage3_fukidashi4.SetActive(false);
		goBg3_fukidashi1.SetActive(false);
		goStage3_fukidashi5.SetActive(true);
		goText1.SetActive(true);
		faceChange (5);
		//　フッタボタンズームアウトセット
		goFooterZmOutBtn.SetActive (true);
		//　アウベがかっちりズームアウトセット
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		// The zoom-out button is pointed at zoomEndClick with "Aube" and the aube icon's slot
		// number, so zooming out deselects the aube and puts its icon back into itemChoiceOn mode.
		gbmFooterZmOutBtn.strArgument = "Aube";
		gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
	}

	//アウベ画像フェードイン
	IEnumerator AubeScreen(){
		//フラッシュ再生
		StartCoroutine("playFlashBg");
		//fキーパネルアウト画像画像取得
		goZmAubeImg.GetComponent<UIWidget> ().color = new Color (1.0f,1.0f,1.0f,1.0f);
		// The widget is first forced fully opaque, but the loop then rewrites alpha from 0.004
		// upward, so the fade still starts near transparent.
		UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget> ();
		float Alphavalue = 0.0f;
		double waited = 0;
		goZmAube.SetActive (true);
		// Alpha rises by 0.004 per frame rather than per second, so the fade takes about 250
		// frames; at 60 frames per second that is a little over 4 seconds, and its length depends
		// on frame rate.
		while (1.0f >= Alphavalue) {
			waited +=  Time.deltaTime;
			Alphavalue +=  0.004f;
			uiwgoAube.color = new Color (1.0f,1.0f,1.0f,Alphavalue);
			
			yield return 0;
		}
	}

	//人形が動いている
	void DollShake(){
		// Both shakes use LoopType.loop, so the doll keeps shaking after the mouth sequence;
		// nothing in this class stops them.
		iTween.ShakePosition (goZmDoll, iTween.Hash("y",0.05,"speed",4f,"looptype",iTween.LoopType.loop));
		iTween.ShakePosition (goDool, iTween.Hash("y",0.003,"speed",5f,"looptype",iTween.LoopType.loop));
	}




	//ズーム画像表示
	private void zoomStartClick(string[] argumentArr){
		//1:引数を整数に変換 変換する配列の第一引数が対象者
		int paramintcomment = int.Parse(argumentArr[0]);
		//2:引数を文字列に変換 変換する配列の第二引数がコメント種類
		string paramintCommentType = argumentArr[1];

		//1:コメントとキャラクター消去
		commentCler();
		//ステージ１独自大きい人物等消去
		baseCharaLargeNo ();

		//1:ズーム画像等消去
		zmObjAllNoneActive();

		//キャラだけ表示させる
		goCharaAll.SetActive (true);
		//2:チュートリアル中であればチュートリアル消去
		if (bIsZoom) {
			// charTextReset already ran once inside commentCler above; this second call happens
			// only while bIsZoom is true.
			charTextReset();
		}
		//足下コメントクリア
		commentClerStage();

		//拡大中の引数フラグON
		baseZoomStartClick(paramintCommentType,paramintcomment);

		//ズーム画像等処理
		switch (paramintCommentType) {
		case "Aube":
			// When the aube has already been taken, the zoom opens on the second background with
			// the pick-up collider switched off, so it can be looked at but not collected twice.
			if (bAubeGetFlg) {
				goZmBg2.SetActive (true);
				goZmAube.GetComponent<BoxCollider> ().enabled = false;
			}
			goZmAube.SetActive (true);
			// Once the aube has been placed at the mouth, a different bubble is shown.
			if(bAubeMouthFlg){
				goStage3_fukidashi5.SetActive (true);
			}else{
				goStage3_fukidashi3.SetActive (true);
			}

			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			break;
		case "Knife":
			if (bKnifeGetFlg) {
				goZmBg2.SetActive (true);
				goZmKnife.GetComponent<BoxCollider> ().enabled = false;
			}
			goZmKnife.SetActive (true);
			goStage3_fukidashi2.SetActive (true);

			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			break;
		case "Photo":
			goZmPhoto.SetActive(true);
			goItem_Photo_fukidashi.SetActive(true);
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			break;
		case "RefrigeratorNumber_s3":
			// The zoomed refrigerator view depends on bIsRefrigeratorOpen, which
			// openRefrigerator_s3 sets, so after the code is solved the number lock no longer
			// shows.
			if (bIsRefrigeratorOpen) {
				goZmRefrigeratorNumber.SetActive (false);
				goZmRefrigeraror.SetActive (true);
				goBg4_fukidashi3.SetActive (true);		
				goText1.SetActive (true);
				goCharaSmall.SetActive (true);
				goFace1.SetActive (true);
			} else {
				goZmRefrigeratorNumber.SetActive (true);
				goBg4_fukidashi2.SetActive (true);		
				goText1.SetActive (true);
				goCharaSmall.SetActive (true);
				goFace1.SetActive (true);
			}
			break;
		case "Doll":
			goZmDoll.SetActive(true);
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			// The doll shows one of three states: cut but without the aube, cut with the aube, or
			// untouched, which gets face 1 only.
			if (bKnifeDoolFlg && !bAubeMouthFlg) {
				goBg3_fukidashi1.SetActive (false);
				goStage3_fukidashi4.SetActive (true);
				faceChange (3);
			} else if (bKnifeDoolFlg && bAubeMouthFlg) {
				commentClerStage ();
				goBg3_fukidashi1.SetActive (false);
				goStage3_fukidashi5.SetActive (true);
				faceChange (1);
			} else {
				faceChange (1);
			}
			break;
		case "Monooki":
			baseCharaLargeNo ();
			// The storeroom view shows the aube only until it has been collected.
			if(bAubeGetFlg){
				goAube.SetActive(false);
			}else{
				goAube.SetActive(true);
			}
			goZmMonooki.SetActive(true);
			goBg2_fukidashi2.SetActive (true);	
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			break;
		} 
	}

	//2重ズーム画像表示
	private void zoomDoubleStartClick(string[] argumentArr){
		//1:引数を整数に変換 変換する配列の第一引数が対象者
		int paramintcomment = int.Parse(argumentArr[0]);
		//2:引数を文字列に変換 変換する配列の第二引数がコメント種類
		string paramintCommentType = argumentArr[1];

		//拡大中の引数フラグON
		baseZoomStartClick(paramintCommentType,paramintcomment);

		//ズーム画像等処理
		switch (paramintCommentType) {
		case "Photo":
			// A second-level zoom opens over the current one and points zoom-out at
			// zoomDoubleEndClick. If the item was already collected the method returns early, and
			// the button keeps whatever it had.
			if (!bPhoto2GetFlg) {
				goZmBg2.SetActive (true);
				goZmPhoto.SetActive (true);
				goBg4_fukidashi3.SetActive(false);
				goItem_Photo_fukidashi.SetActive (true);
				goText1.SetActive (true);
				goCharaSmall.SetActive (true);
				goFace1.SetActive (true);
				//ズームアウト用にズーム画像消去メソッドのargumenrArr
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				gbmFooterZmOutBtn.intArgument = paramintcomment;
				gbmFooterZmOutBtn.strArgument = paramintCommentType;
			} else {
				return;
			}
			break;
		case "Aube":
			if (!bAubeGetFlg) {
				goZmBg2.SetActive (true);
				goZmAube.SetActive(true);
				goBg2_fukidashi2.SetActive (false);
				goStage3_fukidashi3.SetActive(true);
				goText1.SetActive (true);
				goCharaSmall.SetActive (true);
				goFace1.SetActive (true);
				//ズームアウト用にズーム画像消去メソッドのargumenrArr
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				gbmFooterZmOutBtn.intArgument = paramintcomment;
				gbmFooterZmOutBtn.strArgument = paramintCommentType;
			} else {
				return;
			}
			break;
		} 
	}


	//ズーム終了
	private void zoomEndClick(string[] argumentArr){
		// Like the other handlers, argumentArr needs at least two elements with a numeric first
		// one, or int.Parse or indexing throws.
		int paramintcomment = int.Parse(argumentArr[0]);
		//2:引数を文字列に変換 変換する配列の第二引数がコメント種類
		string paramintCommentType = argumentArr[1];

		//basestage basezoomEndClick
		baseZoomEndClick (paramintCommentType, paramintcomment);
		//1:ズーム画像等撤去
		zmObjAllNoneActive();
		//2:コメントとキャラクター消去
		commentCler();
		//Stage1独自
		//3:もしチュートリアル中ならチュートリアル初期化
		charTextReset();
		
		//ズーム画像等処理
		switch (paramintCommentType) {
		case "Aube":
			// ズームアウト時の対象画像の位置をアイテム画像の場所に変える
			chgItemChoiceBg (false, paramintcomment);
			goZmAube.SetActive(false);
			//ズームアウト時用itemChoiceメソッドargument
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			bItemChoiceAubeFlg = false;
			break;
		case "Knife":
			// ズームアウト時の対象画像の位置をアイテム画像の場所に変える
			chgItemChoiceBg (false, paramintcomment);
			goZmKnife.SetActive(false);
			//ズームアウト時用itemChoiceメソッドargument
			itemIconKnifeGbm.functionName = "itemChoiceOn";
			bItemChoiceKnifeFlg = false;
			break;
		} 

		//ヒロインが出てくるフラグが立っていたらその場面に戻す
		if (bHeroineFlg) {
			// If view 2 was on screen, the heroine is restored after the zoom content has been
			// cleared.
			commentCler ();
			baseCharaLargeNo ();
			goHeroine.SetActive (true);
			goHeroine_Face1.SetActive(true);
		}
	}

	//2重ズーム終了
	private void zoomDoubleEndClick(string[] argumentArr){
		int paramintcomment = int.Parse(argumentArr[0]);
		//2:引数を文字列に変換 変換する配列の第二引数がコメント種類
		string paramintCommentType = argumentArr[1];
		// Leaves the second zoom level only, rebuilding the first-level text and objects. Only
		// functionName is set back to zoomEndClick; the zoom-out button's int and string arguments
		// keep the values the double zoom wrote.
		goZmBg2.SetActive(false);
		commentClerStage ();
		//ズーム画像等処理
		switch (paramintCommentType) {
		case "Photo":
			goZmPhoto.SetActive(false);
			goBg4_fukidashi3.SetActive (true);	
			goItem_Photo_fukidashi.SetActive (false);
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			break;
		case "Aube":
			if(bAubeGetFlg){
				goAube.SetActive(false);
			}else{
				goAube.SetActive(true);
			}
			goZmAube.SetActive(false);
			goZmMonooki.SetActive(true);
			goBg2_fukidashi2.SetActive (true);	
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			break;
		} 
	}


	//アイテムゲット
	private void itemGet(string itemType){
		//1:効果音
		AudioManager.instance.Item.Play();
		//2:009独自　Findkey番号(拡大画像のコメント逆向き)
		int fKeyNo;
		// A Photo always uses slot 0, while other items take their slot from itemGetNo.
		if(itemType == "Photo"){
			fKeyNo = 0;
		}else{
			fKeyNo = itemGetNo();
		}

		//5:アイテムアイコンを動かして情報をアイテムアイコンに渡す　段取り/表示・情報→　ズーム文を削除とズームアウトテキトー→　ズーム文消去で
		//Knifeの下の1はズーム中の場合は画面半分のバロメーターまで取得設定する
		switch (itemType) {
		case "Aube":
			// アイテム取得フラグON
			bAubeGetFlg = true;
			//アイテムアイコン(実際は盤面)表示
			goIconAube0.SetActive(true);
			//表示アイテムアイコンのgbmにアイテムの位置と情報を渡す
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			// The slot number stored here is what itemChoiceOn later receives as argumentArr[0]
			// and passes to chgItemChoiceBg.
			itemIconAube0Gbm.intArgument = fKeyNo;
			itemIconAube0Gbm.strArgument = itemType;
			//表示位置変更
			itemIconPosition(goIconAube0,fKeyNo);

			//ズーム画像消去
			goAube.SetActive(false);
			goZmAube.SetActive(false);
			goStage3_fukidashi3.SetActive(false);
			// After taking the aube, the view goes back to the storeroom text, and zoom-out is
			// pointed at zoomEndClick again because zoomDoubleStartClick had pointed it at
			// zoomDoubleEndClick.
			goBg2_fukidashi2.SetActive (true);		
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			goZmBg2.SetActive(false);
			goAube.SetActive(false);
			//ズームアウト用にズーム画像消去メソッドのargumenrArr
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			break;
		case "Knife":
			//ズーム中の共通後処理
			baseZoomEndItemGet();
			// アイテム取得フラグON
			bKnifeGetFlg = true;
			//アイテムアイコン表示
			goIconKnife.SetActive(true);
			//ズーム画像消去
			goZmKnife.SetActive(false);
			goKnife.SetActive(false);
			//表示アイテムアイコンのgbmにアイテムの位置と情報を渡す
			itemIconKnifeGbm.functionName = "itemChoiceOn";
			itemIconKnifeGbm.intArgument = fKeyNo;
			itemIconKnifeGbm.strArgument = itemType;
			//表示位置変更
			itemIconPosition(goIconKnife,fKeyNo);
			//バロメーターコメント
			goText1.SetActive (false);
			goCharaSmall.SetActive (false);
			goFace1.SetActive (false);
			break;
		case "Photo":
			AudioManager.instance.Photo.Play();
			// PlayerPrefs keeps this value across sessions. bPhoto2GetFlg, set below, blocks the
			// photo double zoom and stops openRefrigerator_s3 from showing the photo again.
			PlayerPrefs.SetInt("photoGetNo2", 1);
			goIconPhoto.SetActive(true);//アイカメ

			goPhotoIni.SetActive (false);
			goZmBg2.SetActive(false);
			goZmPhoto.SetActive(false);
			//ズームアウト用にズーム画像消去メソッドのargumenrArr
			gbmFooterZmOutBtn.functionName = "zoomEndClick";

			//コメントなくてもいい
			goItem_Photo_fukidashi.SetActive(false);
			goBg4_fukidashi3.SetActive(true);		
			goItem_Photo_fukidashi.SetActive (false);
			goText1.SetActive (true);
			goCharaSmall.SetActive (true);
			goFace1.SetActive (true);
			bPhoto2GetFlg = true;
			break;
		} 
	}

	//ズーム画像を全てアクティブオフ　ズームメソッドを同じく常時
	private void zmObjAllNoneActive(){
		//basestage zmObjAllNoneActive
		baseZmObjAllNoneActive ();
		// goAube, the storeroom aube, is hidden here as well, so zoomStartClick and
		// zoomDoubleEndClick must turn it back on when it is needed.
		goZmAube.SetActive(false);
		goZmAube3.SetActive(false);
		goZmKnife.SetActive(false);
		goZmMouth.SetActive(false);
		goAube.SetActive(false);
		goZmDoll.SetActive(false);
	}

	//足下アイテムONアイテムが複数の可能性がある
	private void itemChoiceOn(string[] argumentArr){
		AudioManager.instance.ItemSelect.Play();
		//1:引数を整数に変換 変換する配列の第一引数が対象者
		int intComment = int.Parse(argumentArr[0]);
		//2:引数を文字列に変換 変換する配列の第二引数がコメント種類
		string paramintCommentType = argumentArr[1];

		//共通機能
		if(paramintCommentType != "Aube" && paramintCommentType != "Knife"){
			// Only Aube and Knife can be selected; any other type plays the select sound and
			// returns.
			return;
		}


		//ズームアウト用にズーム戻しと拡大画像
		//他のアイテムChoice背景をOFF
		int ofNo = 0;
		int ofNoNo = 0;
		// When not zoomed, any previously selected item is deselected, and ofNo records it, with
		// the knife winning if both were set. Example: tapping the aube in slot 1 while the knife
		// is selected sets ofNo to 2 and clears the knife, then calls ofItemIconChoiceOtherBg(1).
		if (!bIsZoom) {
			if (bItemChoiceAubeFlg) {
				ofNo = 1;
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			} 
			if (bItemChoiceKnifeFlg) {
				ofNo = 2;
				bItemChoiceKnifeFlg = false;
				itemIconKnifeGbm.functionName = "itemChoiceOn";
			} 
		} else {
			// While zoomed, every icon whose functionName is not empty has its choice background
			// turned off, and ofNo stays 0, so ofItemIconChoiceOtherBg is not called.
			if (itemIconAube0Gbm.functionName != string.Empty) {
				chgItemChoiceBg (false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
			} 
			if (itemIconKnifeGbm.functionName != string.Empty) {
				chgItemChoiceBg (false, itemIconKnifeGbm.intArgument);
				itemIconKnifeGbm.functionName = "itemChoiceOn";
				bItemChoiceKnifeFlg = false;
			} 
		}

		if (ofNo != 0) {
			ofItemIconChoiceOtherBg (intComment);
		} 
		//ON背景にする
		chgItemChoiceBg(true,intComment);
		//拡大する
		switch (paramintCommentType) {
		case "Aube":
			// A selected icon is rewired to zoomStartClick with its slot and type, so the next tap
			// on it opens the zoom instead of selecting it again.
			itemIconAube0Gbm.functionName = "zoomStartClick";
			itemIconAube0Gbm.intArgument = intComment;
			itemIconAube0Gbm.strArgument = paramintCommentType;
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if (bIsZoom) {
				itemIconAube0Gbm.functionName = "zoomStartClick";
				itemIconAube0Gbm.intArgument = intComment;
				itemIconAube0Gbm.strArgument = paramintCommentType;
				itemIconAube0Gbm.arrFlg = true;
			}
			break;	
		case "Knife":
			itemIconKnifeGbm.functionName = "zoomStartClick";
			itemIconKnifeGbm.intArgument = intComment;
			itemIconKnifeGbm.strArgument = paramintCommentType;
			itemIconKnifeGbm.arrFlg = true;
			bItemChoiceKnifeFlg = true;
			if (bIsZoom) {
				itemIconKnifeGbm.functionName = "zoomStartClick";
				itemIconKnifeGbm.intArgument = intComment;
				itemIconKnifeGbm.strArgument = paramintCommentType;
				itemIconKnifeGbm.arrFlg = true;
			}
			break;	
		} 
	}

	//クリア確定
	private void clearClick(){
		// Completing the stage is left entirely to the base class.
		baseClearClick ();
	}

	//冷蔵庫を開ける
	protected void openRefrigerator_s3() {
		//ダイヤル全て数値が合っている場合
		if (iLockPanelInput1 == 3 && iLockPanelInput2 == 5 && iLockPanelInput3 == 9 && iLockPanelInput4 == 6) {
			//髑髏を灯してないとダメ
			if (PlayerPrefs.GetInt("SkullLight") == 1) {
				// Opens only when all four dials match the exact digits checked here and the
				// SkullLight preference is 1; PlayerPrefs.GetInt returns 0 for a missing key, so
				// the lock stays shut until that value has been saved.
				if (!bPhoto2GetFlg) {
					goPhotoIni.SetActive (true);
				}
				//拡大画像を見せる
				charTextReset ();
				goZmRefrigeratorNumber.SetActive (false);
				goZmRefrigeraror.SetActive (true);
				bIsRefrigeratorOpen = true;
				goBg4_fukidashi3.SetActive (true);	
				//ヒントを見せる
				goText1.SetActive (true);
				goCharaSmall.SetActive (true);
				goFace1.SetActive (true);
			}
			// A right combination without the light gives no feedback, and a wrong combination
			// also returns without doing anything.
			return;
		}
	}

	//escapeキーパネルINPUT
	protected void inputLockPanel(string[] argumentArr) {
		// argumentArr[0] picks dial 1 to 4 and argumentArr[1] must be "up" or "down"; any other
		// value plays the dial sound and changes nothing.
		AudioManager.instance.Dial.Play ();
		//１:配列の１指定のダイアルを＋１
		int ashitojiwave = int.Parse(argumentArr[0]);
		//２:配列の2が（up　or down）
		string updownString = argumentArr[1];
		//３：数値画像変更
		if (updownString == "up") {
			switch (ashitojiwave) {
			case 1:	
				// Dials wrap around: up from iLockPanelMaxNum goes to 0, and down from 0 goes to
				// iLockPanelMaxNum.
				if (iLockPanelInput1 >= iLockPanelMaxNum) {
					iLockPanelInput1 = 0;
				} else {
					iLockPanelInput1 = iLockPanelInput1 + 1;
				}
				// The sprite name is built from the value, so a dial at 5 shows "number5".
				uisgoZmLockDisp1.spriteName = "number" + iLockPanelInput1.ToString ();
				// The lock is checked after every turn, so it opens as soon as the last dial
				// reaches the right digit, with no confirm step.
				openRefrigerator_s3 ();
				break;	
			case 2:	
				if (iLockPanelInput2 >= iLockPanelMaxNum) {
					iLockPanelInput2 = 0;
				} else {
					iLockPanelInput2 = iLockPanelInput2 + 1;
				}
				uisgoZmLockDisp2.spriteName = "number" + iLockPanelInput2.ToString ();
				openRefrigerator_s3 ();
				break;	
			case 3:	
				if (iLockPanelInput3 >= iLockPanelMaxNum) {
					iLockPanelInput3 = 0;
				} else {
					iLockPanelInput3 = iLockPanelInput3 + 1;
				}
				uisgoZmLockDisp3.spriteName = "number" + iLockPanelInput3.ToString ();
				openRefrigerator_s3 ();
				break;	
			case 4:	
				if (iLockPanelInput4 >= iLockPanelMaxNum) {
					iLockPanelInput4 = 0;
				} else {
					iLockPanelInput4 = iLockPanelInput4 + 1;
				}
				uisgoZmLockDisp4.spriteName = "number" + iLockPanelInput4.ToString ();
				openRefrigerator_s3 ();
				break;	
			} 
		} else if (updownString == "down") {	
			switch (ashitojiwave) {
			case 1:	
				if (iLockPanelInput1 <= 0) {
					iLockPanelInput1 = iLockPanelMaxNum;
				} else {
					iLockPanelInput1 = iLockPanelInput1 - 1;
				}
				uisgoZmLockDisp1.spriteName = "number" + iLockPanelInput1.ToString ();
				openRefrigerator_s3 ();
				break;	
			case 2:	
				if (iLockPanelInput2 <= 0) {
					iLockPanelInput2 = iLockPanelMaxNum;
				} else {
					iLockPanelInput2 = iLockPanelInput2 - 1;
				}
				uisgoZmLockDisp2.spriteName = "number" + iLockPanelInput2.ToString ();
				openRefrigerator_s3 ();
				break;	
			case 3:	
				if (iLockPanelInput3 <= 0) {
					iLockPanelInput3 = iLockPanelMaxNum;
				} else {
					iLockPanelInput3 = iLockPanelInput3 - 1;
				}
				uisgoZmLockDisp3.spriteName = "number" + iLockPanelInput3.ToString ();
				openRefrigerator_s3 ();
				break;	
			case 4:	
				if (iLockPanelInput4 <= 0) {
					iLockPanelInput4 = iLockPanelMaxNum;
				} else {
					iLockPanelInput4 = iLockPanelInput4 - 1;
				}
				uisgoZmLockDisp4.spriteName = "number" + iLockPanelInput4.ToString ();
				openRefrigerator_s3 ();
				break;	
			}
		}

	}
}
