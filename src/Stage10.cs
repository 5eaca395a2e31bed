/*
 * Runs the tenth stage as a Unity component built on StageObj10, whose shared fields, progress
 * flags and base* helpers it uses throughout. Button components hold handler names and arguments
 * (functionName, strArgument, intArgument), and several handlers here rewrite those names to steer
 * the next tap. Progress runs from getting the Aube, through lighting the skull and dialling the
 * refrigerator code, to touching the heart and setting the Aube at the door. That starts a timed
 * sequence: touching the background and then the teeth with the umbrella chosen leads to the happy
 * end, and otherwise the bad end plays. Both endings finish by loading the title scene.
 */
using System.Collections;					//読み込んでおきたいクラスのnamespaceを指定。
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity calls Awake and Update directly. Many of the private handlers are reached through the
/// handler names written into button fields, for example "zoomEndClick" or "itemChoiceOn".
/// </summary>
public class Stage10 : StageObj10 {

	private static Dictionary<string, int> dl;
	private static Dictionary<string, int> dm;
	private static Dictionary<string, int> dn;
	private static Dictionary<string, int> dp;
	private static Dictionary<string, int> dq;
	private static Dictionary<string, int> dr;
	private static Dictionary<string, int> ds;
	private static Dictionary<string, int> dt;

	/**********************************************************************
	 *  初期化関数
	 **********************************************************************/
	/*******************************
	 * 初期化関数
	 *******************************/
	void Awake () {

		//baseでも使用するので、Stage1は使わない。
		objAwake();

	}

	/*******************************
	 * 毎フレーム呼ばれる
	 *******************************/
	void Update () {

		//baseUpdateでの共通update処理関数を作った。
		baseUpdate();

		// Counts the time since the last blink cycle. WaitForIt sets this back to 0 before its
		// first yield, and StartCoroutine runs that far at once, so each crossing of
		// fClearBlinkTime starts one coroutine rather than one per frame.
		fBlinkTime += Time.deltaTime;

		if(fClearBlinkTime < fBlinkTime){
			StartCoroutine(WaitForIt());
		}
	}

	/// <summary>
	/// Pauses the face animations by disabling the small and large face sprite animations when
	/// their objects are active and rewinding both with Reset. It then waits a random delay and has
	/// Blink re-enable them.
	/// </summary>
	IEnumerator WaitForIt(){

		fBlinkTime = 0.0f;
		if(goFace1.activeInHierarchy){
			uisaFace1.enabled = false;
		}
		if(goFaceLarge1.activeInHierarchy){
			uisaFaceLarge1.enabled = false;
		}
		uisaFace1.Reset();
		uisaFaceLarge1.Reset();
		
		// Uses the float overload of Random.Range, so the delay is any value between 5 and 15
		// seconds, for example 9.3.
		yield return new WaitForSeconds(Random.Range(5, 15f));

		Blink();
	}

	/// <summary>
	/// Re-enables only the animations whose face object is in the hierarchy at this moment. A face
	/// that is hidden stays disabled until a later cycle finds it active.
	/// </summary>
	void Blink(){
		if(goFace1.activeInHierarchy){
			uisaFace1.enabled = true;
		}
		if(goFaceLarge1.activeInHierarchy){
			uisaFaceLarge1.enabled = true;
		}
	}

	/**********************************************************************
	 * その他関数
	 **********************************************************************/

	private void commentClerStage(){
		// Hides each stage-specific balloon listed here, including balloons borrowed from stages
		// 1, 2, 4 and 6. The goBg* balloons are not in this list.
		goStage10_fukidashi1.SetActive(false);
		goStage10_fukidashi2.SetActive(false);
		goStage10_fukidashi3.SetActive(false);
		goStage10_fukidashi4.SetActive(false);
		goStage10_fukidashi5.SetActive(false);
		goStage10_fukidashi6.SetActive(false);
		goStage10_fukidashi7.SetActive(false);
		goStage10_fukidashi8.SetActive(false);
		goStage10_fukidashi9.SetActive(false);
		goStage10_fukidashi10.SetActive(false);
		goStage10_fukidashi11.SetActive(false);
		goStage10_fukidashi12.SetActive(false);
		goStage1_fukidashi1.SetActive(false);
		goStage1_fukidashi2.SetActive(false);
		goStage1_fukidashi4.SetActive(false);
		goStage2_fukidashi11.SetActive(false);
		goStage2_fukidashi12.SetActive(false);
		goStage4_fukidashi3.SetActive(false);
		goStage4_fukidashi4.SetActive(false);
		goStage4_fukidashi5.SetActive(false);
		goStage6_fukidashi4.SetActive(false);
	}

	// コメントのクリアを行う
	private void commentCler(){
		// Clears base and stage balloons first, then works out navigation and the heroine face
		// again from panelViewNumber and the progress flags. The large character's collider is
		// turned back on so it can be tapped again.
		commentBaseCler();
		commentClerStage();
		zoomOutCommentCler();
		goCharaLarge.GetComponent<BoxCollider>().enabled = true;

		// Puts the large face back to expression 1 if any other expression is showing, for example
		// after the Heroine comment has set it to 2.
		if(goFaceLarge2.activeInHierarchy ||
		   goFaceLarge3.activeInHierarchy ||
		   goFaceLarge4.activeInHierarchy ||
		   goFaceLarge5.activeInHierarchy){
			largeFaceChange(1);
		}

		// On views 7 and 8 both side arrows are hidden, and that view's floor object is shown
		// instead: goFirstFloor for view 7 and goFiestRoomOnUnder for view 8. Every other view
		// shows both arrows, unless a block below hides them again.
		if( panelViewNumber == 7 || panelViewNumber == 8){
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
			if( panelViewNumber == 7){
				goFirstFloor.SetActive(true);
			}else{
				goFiestRoomOnUnder.SetActive(true);
			}
		}else{
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		}

		if(panelViewNumber == 7){
			skullLightChange();
		}

		// On view 1 the heroine's large face is raised only after the heart has been touched and
		// before the Aube is set at the door. Example: bAubeHeartFlg true and bAubeDoorSetFlg
		// false gives largeFaceChange(1) and sets bHeroineFlg to true, so this block does not run
		// again while the flag stays set.
		if(panelViewNumber == 1 &&
		   !bHeroineFlg ){
			if(bAubeHeartFlg && !bAubeDoorSetFlg){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
		}

		// On view 4 the rule is reversed: the face is raised only while the heart has not yet been
		// touched.
		if(panelViewNumber == 4 &&
			   !bHeroineFlg ){
			if(!bAubeHeartFlg){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
		}

		// Once longComment has shown the stage10_fukidashi11 continuation, every clear turns off
		// the door collider, the zoom-out button, both arrows and gofloor01, so navigation from
		// this view stays disabled.
		if(bComment11Flg){
			goDoorFrame.GetComponent<BoxCollider>().enabled = false;
			goFooterZmOutBtn.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);

			gofloor01.SetActive(false);
		}

		// Once the Aube is set at the door, the arrows are hidden on every clear, overriding the
		// choice made by view above.
		if(bAubeDoorSetFlg){
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		}
	}
	
	
	// コメントクリアでゾームアウトコメントをクリアする
	private void zoomOutCommentCler(){
	}
	
	
	// フッタービュー遷移クリック
	private void footerViewChangeClick(int paramViewNumber){
		// The base handler runs first. The cases below then clear comments and set bHeroineFlg for
		// the new view, and view numbers outside 1 to 8 get only the base handling.
		baseFooterViewChangeClick(paramViewNumber);

		switch( paramViewNumber ){
		case 1:
			commentCler();
			baseCharaLargeNo();

			// Entering view 1 raises the heroine face whenever the heart has been touched. Unlike
			// commentCler, this branch does not check bAubeDoorSetFlg.
			if( bAubeHeartFlg ){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
			break;
		case 2:
			commentCler();
			baseCharaLargeNo();

			bHeroineFlg = false;
			// Shows goSecondfloor and goUnderGroundfloor again, since zoomStartClick hides them.
			goSecondfloor.SetActive(true);
			goUnderGroundfloor.SetActive(true);
			break;
		case 3:
			commentCler();
			baseCharaLargeNo();

			bHeroineFlg = false;
			break;
		case 4:
			commentCler();
			baseCharaLargeNo();

			if( !bAubeHeartFlg ){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
			break;
		case 5:
			commentCler();
			baseCharaLargeNo();

			bHeroineFlg = false;
			break;
		case 6:
			commentCler();
			baseCharaLargeNo();

			bHeroineFlg = false;
			break;
		case 7:
			// skullLightChange runs before commentCler here. commentCler repeats it only if
			// panelViewNumber already reads 7.
			skullLightChange();
			goFirstFloor.SetActive(true);
			commentCler();
			baseCharaLargeNo();

			bHeroineFlg = false;
			break;
		case 8:
			commentCler();
			baseCharaLargeNo();

			bHeroineFlg = false;
			goFiestRoomOnUnder.SetActive(true);
			break;
		}
	}
	
	
	// コメントセット
	private void comment( string[] argumentArr ){
		// Argument 0 must parse as an int, or int.Parse throws a FormatException. Argument 1 is
		// the key that selects the case below.
		int arg1 = int.Parse(argumentArr[0]);
		string arg2 = argumentArr[1];
		
		// While bCommentFlg is true the tap does nothing, so only one balloon is open at a time.
		if(bCommentFlg){
			return;
		}

		commentClerStage();
		if( !bCommentFlg ){
			AudioManager.instance.Button.Play();

			// 続けて読むとき用 {
			bCommentFlg = true;
			goCharaAll.SetActive(true);
			// } 続けて読むとき用

			switch(arg2){
			case "Door":
				goBg1_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			// There are three outcomes here. If the Aube is chosen, the heart has been touched and
			// argument 0 is 10, the door sequence starts. If the Aube is chosen in any other case,
			// goStage1_fukidashi4 is shown. With no Aube chosen, the door sound plays with
			// goStage1_fukidashi1, which longComment can advance.
			case "Hole":
				if(bItemChoiceAubeFlg && bAubeHeartFlg){
					if(arg1 == 10) {
						AudioManager.instance.AubeSet.Play();
						StartCoroutine("WaitForAube");
					}else{
						goStage1_fukidashi4.SetActive(true);
						goText1.SetActive(true);
						faceChange(1);
					}
				}else if(bItemChoiceAubeFlg){
					goStage1_fukidashi4.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
				}else{
					AudioManager.instance.Door.Play();
					goStage1_fukidashi1.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
				}
				break;
				
			case "CompAube":
				goStage2_fukidashi12.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			case "Cupboard":
				goBg1_fukidashi3.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			case "Sink":
				goBg4_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			case "Refrigerator":
				goBg4_fukidashi2_2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
				
			case "BathRoomDoor":
				goBg5_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;
			case "Toilet":
				goBg6_fukidashi1.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				break;	
			case "Heroine":
				// The heroine's line switches to goStage10_fukidashi9 once the heart has been
				// touched. Both lines use text box 2 and large-face expression 2.
				if(!bAubeHeartFlg){
					goStage10_fukidashi1.SetActive(true);
				}else{
					goStage10_fukidashi9.SetActive(true);
				}
				goText2.SetActive(true);
				largeFaceChange(2);
				break;

			default:
				break;
			}
		}
	}

	/// <summary>
	/// Runs the door sequence once the Aube is set: it locks the item icons, consumes the Aube
	/// icon, shakes the panel and opens the mouth. It then waits 2 + 1 + 29 = 32 seconds in total
	/// and calls badEnd, unless toothTouch has set bSavesFlag by then.
	/// </summary>
	IEnumerator WaitForAube(){
		// Icon colliders are disabled for items already gotten, so no item can be chosen for the
		// first 3 seconds. They are switched back on after the second wait.
		if(bHeraGetFlg){
			bcIconHera.enabled = false;}
		if(bUmbrellaGetFlg){
			bcIconUmbrella.enabled = false;}
		if(bEyeRightGetFlg){
			bcIconEyeRight.enabled = false;}
		if(bEyeLeftGetFlg){
			bcIconEyeLeft.enabled = false;}
		if(bLightGetFlg){
			bcIconLight.enabled = false;}

		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);

		// This flag is set before any wait, so commentCler, zoomEndClick and itemGet treat the
		// door as occupied from this frame on.
		bAubeDoorSetFlg = true;
		goAube10Comp.SetActive(true);
		costItemIcon(goIconAube0, itemIconAube0Gbm);
		iTween.ShakePosition (goPanelView1, iTween.Hash ("x", 0.01f));

		// bSavesFlag is checked again after each wait. Once it is true, the later sounds and the
		// bad end are skipped, but the coroutine still runs to its end.
		if(!bSavesFlag){
			AudioManager.instance.Mouth01.Play();
		}

		yield return new WaitForSeconds(2);

		if(!bSavesFlag){
			AudioManager.instance.CloseMouth.Play();
			AudioManager.instance.Mouth02.Play();
		}
		
		iTween.ShakePosition (goPanelView1, iTween.Hash ("x", 0.03f, "y", 0.03f, "looptype", iTween.LoopType.loop));
		goDoorBaseAll.SetActive(false);
		goToothUp.SetActive(true);
		goToothUnder.SetActive(true);
		largeFaceChange(0);

		goDoorTouchHoll.SetActive(false);
		
		yield return new WaitForSeconds(1);
		// The teeth balloon is shown only when no zoom is open, and setting bCommentFlg makes
		// comment ignore other taps while it is shown.
		if(!bIsZoom){
			bCommentFlg = true;
			goStage10_fukidashi10.SetActive(true);
			goText2.SetActive(true);
			faceChange(3);
		}

		if(bHeraGetFlg){
			bcIconHera.enabled = true;}
		if(bUmbrellaGetFlg){
			bcIconUmbrella.enabled = true;}
		if(bEyeRightGetFlg){
			bcIconEyeRight.enabled = true;}
		if(bEyeLeftGetFlg){
			bcIconEyeLeft.enabled = true;}
		if(bLightGetFlg){
			bcIconLight.enabled = true;}

		// These 29 seconds, counted from the teeth appearing, are the time allowed for touchBg and
		// then toothTouch with the umbrella.
		yield return new WaitForSeconds(29);
		if(!bSavesFlag){
			AudioManager.instance.Mouth03.Play();
			badEnd();
		}

	}

	/// <summary>
	/// Stops the mouth sound and background music before the bad-end sound starts, then runs the
	/// visual sequence.
	/// </summary>
	void badEnd(){

		AudioManager.instance.CloseMouth.Stop();
		AudioManager.instance.Bgm02.Stop();
		AudioManager.instance.BadEnd.Play();
		StartCoroutine( WaitForBadEnd() );

	}

	/// <summary>
	/// Timeline from the start of the bad end. The end panel shows at 0 s, and blood splashes 1 to
	/// 10 appear from 1.00 s to 1.48 s (one 0.08 s gap, then eight 0.05 s gaps). The black overlay
	/// comes at about 2.18 s, noise and the ending text at about 5.18 s, the fin screen at about
	/// 33.18 s and the title at about 53.18 s.
	/// </summary>
	IEnumerator WaitForBadEnd(){

		goPanelView1.SetActive(false);
		goPanelViewEnd.SetActive(true);
		goBadEnd_Black2.SetActive(true);
		goBadEndBase.SetActive(true);

		yield return new WaitForSeconds(1);

		goBlood1.SetActive(true);
		iTween.ShakePosition (goBlood1, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.08f);
		goBlood2.SetActive(true);
		iTween.ShakePosition (goBlood2, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood3.SetActive(true);
		iTween.ShakePosition (goBlood3, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood4.SetActive(true);
		iTween.ShakePosition (goBlood4, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood5.SetActive(true);
		iTween.ShakePosition (goBlood5, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood6.SetActive(true);
		iTween.ShakePosition (goBlood6, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood7.SetActive(true);
		iTween.ShakePosition (goBlood7, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood8.SetActive(true);
		iTween.ShakePosition (goBlood8, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood9.SetActive(true);
		iTween.ShakePosition (goBlood9, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.05f);
		goBlood10.SetActive(true);
		iTween.ShakePosition (goBlood10, iTween.Hash ("x", 0.005f,"y", 0.005f));

		yield return new WaitForSeconds(0.2f);

		yield return new WaitForSeconds(0.5f);

		goBadEnd_Black1.SetActive(true);
		yield return new WaitForSeconds(3);	

		goBadEnd_Noiz.SetActive(true);
		goBadEnd_Black1.SetActive(false);
		// The TweenAlpha is rewound and re-enabled so the fade replays from its start. The same
		// pair of calls runs again before the fin screen.
		goBadEnd_Black2.GetComponent<TweenAlpha>().Reset();
		goBadEnd_Black2.GetComponent<TweenAlpha>().enabled = true;
		// Which bad-end text appears depends on whether WaitForBg has run and set bDoorEscapeFlg.
		if(bDoorEscapeFlg){
			goBadEnd_TextBg2.SetActive(true);
		}else{
			goBadEnd_TextBg1.SetActive(true);
		}

		yield return new WaitForSeconds(28);	
		goBadEnd_Black2.GetComponent<TweenAlpha>().Reset();
		goBadEnd_Black2.GetComponent<TweenAlpha>().enabled = true;
		goBadEndBase.SetActive(false);
		goBadEnd_Fin.SetActive(true);

		yield return new WaitForSeconds(20);	
		titleClick();
	}

	/// <summary>
	/// Hides the zoom-out button, both arrows and gofloor01 before WaitForBg runs the background
	/// transition.
	/// </summary>
	void touchBg(){
		goFooterZmOutBtn.SetActive(false);

		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);

		gofloor01.SetActive(false);
		
		StartCoroutine( WaitForBg() );
	}

	IEnumerator WaitForBg(){
		// Set at once, before any wait, so toothTouch accepts the umbrella even during the 2.1
		// second overlay. The same flag also selects the bad-end text.
		bDoorEscapeFlg = true;

		commentClerStage();

		goOverRay3.SetActive(true);
		goOverRay1.SetActive(true);

		yield return new WaitForSeconds(2.1f);	

		goOverRay1.SetActive(false);
		goOverRay2.SetActive(true);
		goBackGround.SetActive(false);
		goDoorFrame.SetActive(false);
		goUmbrella.SetActive(false);
		goHeroineBackGround.SetActive(true);

		goOverRay2.SetActive(false);

		yield return new WaitForSeconds(1);	
		
		if(!bIsZoom){
			goStage10_fukidashi12.SetActive(true);
			goText2.SetActive(true);
		}
	}

	/// <summary>
	/// This path needs the umbrella chosen and bDoorEscapeFlg set. It sets bSavesFlag, which the
	/// pending WaitForAube checks, consumes the umbrella, and hides the header, footer and icons.
	/// It also stops the teeth's position tweens and then pins the teeth at local y 150 and -187,
	/// so the tweens cannot move them afterwards.
	/// </summary>
	void toothTouch(){
		if(bItemChoiceUmbrellaFlg && bDoorEscapeFlg){
			AudioManager.instance.Parasol.Play();
			goToothUp.GetComponent<BoxCollider>().enabled = false;
			goToothUnder.GetComponent<BoxCollider>().enabled = false;
			goHeaderSet.SetActive(false);
			goFooterSet.SetActive(false);
			goIconSet.SetActive(false);
			bSavesFlag = true;
			costItemIcon(goIconUmbrella, itemIconUmbrellaGbm);
			StartCoroutine( "AubeScreen" );
			goUmbrellaEnd.SetActive(true);
			goToothUp.GetComponent<TweenPosition>().enabled = false;
			goToothUnder.GetComponent<TweenPosition>().enabled = false;
			goToothUp.transform.localPosition = new Vector3(0, 150, 0);
			goToothUnder.transform.localPosition = new Vector3(0, -187, 0);
			// Started by name, like AubeScreen above. happyEnd follows after 3 seconds of looping
			// shake.
			StartCoroutine( "WaitForTimeUmbrella" );
		}else{
			return;
		}
	}

	IEnumerator WaitForTimeUmbrella(){ 	
		iTween.ShakePosition (goToothUp, iTween.Hash ("y", 0.03f, "looptype", iTween.LoopType.loop));
		iTween.ShakePosition (goToothUnder, iTween.Hash ("y", 0.03f, "looptype", iTween.LoopType.loop));
		yield return new WaitForSeconds(3);
		happyEnd();
	}
	
	void happyEnd(){
		AudioManager.instance.CloseMouth.Stop();
		AudioManager.instance.Bgm02.Stop();
		AudioManager.instance.HappyEnd.Play();
		StartCoroutine( WaitForGoodEnd() );
	}

	/// <summary>
	/// Timeline from the start of the good end. The first white flash comes at 0 s, the end panel
	/// and text at 3 s, the character image at 13 s, the end background at 16.5 s, fin at 44.5 s
	/// and the title at 164.5 s. Each change after the first replays the white fade with Reset and
	/// enable.
	/// </summary>
	IEnumerator WaitForGoodEnd(){

		goGoodEnd_white1.SetActive(true);
		// The fade is held off until the 3-second mark, where it is rewound and enabled.
		goGoodEnd_white1.GetComponent<TweenAlpha>().enabled = false;

		yield return new WaitForSeconds(3);

		goGoodEnd_white1.GetComponent<TweenAlpha>().Reset();
		goGoodEnd_white1.GetComponent<TweenAlpha>().enabled = true;
		goPanelView1.SetActive(false);
		goPanelViewEnd.SetActive(true);
		goGoodEndBase.SetActive(true);
		goGoodEnd_TextBg.SetActive(true);

		yield return new WaitForSeconds(10);

		goGoodEnd_white1.GetComponent<TweenAlpha>().Reset();
		goGoodEnd_white1.GetComponent<TweenAlpha>().enabled = true;


		goGoodEnd_TextBg.SetActive(false);
		goGoodEnd_CharaBg.SetActive(true);

		yield return new WaitForSeconds(3.5f);

		goGoodEnd_white1.GetComponent<TweenAlpha>().Reset();
		goGoodEnd_white1.GetComponent<TweenAlpha>().enabled = true;
		goGoodEnd_CharaBg.SetActive(false);
		goGoodEndBg.SetActive(true);

		yield return new WaitForSeconds(28);

		goGoodEnd_white1.GetComponent<TweenAlpha>().Reset();
		goGoodEnd_white1.GetComponent<TweenAlpha>().enabled = true;
		goGoodEndBg.SetActive(false);
		goGoodEnd_Fin.SetActive(true);

		yield return new WaitForSeconds(120);
		titleClick();
	}


	/// <summary>
	/// Replaces a balloon with its continuation, chosen by key; an unknown key does nothing. The
	/// stage10_fukidashi11 key also sets bComment11Flg, which commentCler checks from then on.
	/// </summary>
	void longComment(string textype){
		switch(textype){
		case "stage1_fukidashi2":
			goStage1_fukidashi1.SetActive(false);
			goStage1_fukidashi2.SetActive(true);
			break;
		case "stage10_fukidashi11":
			bComment11Flg = true;
			goStage10_fukidashi10.SetActive(false);
			goStage10_fukidashi11.SetActive(true);
			break;
		}
	}
	


	/// <summary>
	/// Works only with the Aube chosen. It sets bAubeHeartFlg at once, and that flag changes the
	/// refrigerator contents, the heroine face rules and the door outcome in this class. It then
	/// starts WaitForTime.
	/// </summary>
	void heartTouch(){
		if(bItemChoiceAubeFlg){
			AudioManager.instance.Heart2.Stop();
			AudioManager.instance.Aube.Play();
			StartCoroutine( WaitForTime() );
			bAubeHeartFlg = true;
			iTween.ShakePosition (goPanelView6, iTween.Hash ("x", 0, "looptype", iTween.LoopType.loop));
		}else{
			return;
		}
	}

	/// <summary>
	/// Hides the zoom objects, then disables the held items' icon colliders and all navigation for
	/// 2 seconds. It swaps the Aube icon and zoom sprites to their stage10 names and fades the
	/// zoomed Aube in. Finally it shows the charged balloon and points the zoom-out button at
	/// zoomEndClick with the Aube argument, so closing runs the Aube branch and re-enables every
	/// icon collider.
	/// </summary>
	IEnumerator WaitForTime(){

		zmObjAllNoneActive();

		if(bAubeGetFlg){
			bcIconAube0.enabled = false;
		}
		if(bEyeRightGetFlg){
			bcIconEyeRight.enabled = false;
		}
		if(bEyeLeftGetFlg){
			bcIconEyeLeft.enabled = false;
		}
		if(bHeraGetFlg){
			bcIconHera.enabled = false;
		}
		if(bUmbrellaGetFlg){
			bcIconUmbrella.enabled = false;
		}
		if(bLightGetFlg){
			bcIconLight.enabled = false;
		}

		goFooterZmOutBtn.SetActive(false);
		
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);

		goPanelZoom.SetActive(true);
		uisItemIconAube0Img.spriteName = "itemicon_aube10";
		uisgoZmAubeImg.spriteName = "item_stage10_aube";

		StartCoroutine(AubeScreen());

		goZmAube.GetComponent<BoxCollider>().enabled = false;
		yield return new WaitForSeconds(2);
		goHeartInRefrigerator.SetActive(false);
		goStage10_fukidashi8.SetActive(true);
		goStage10_fukidashi7.SetActive(false);
		goText2.SetActive(true);
		faceChange(1);
		goFooterZmOutBtn.SetActive(true);
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		gbmFooterZmOutBtn.strArgument = "Aube";
		gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
	}

	/// <summary>
	/// Raises the zoomed Aube's alpha by 0.004 each frame and stops once it passes 1. That takes
	/// about 250 frames, roughly 4.2 s at 60 fps, so the fade length depends on frame rate.
	/// </summary>
	IEnumerator AubeScreen(){
		StartCoroutine("playFlashBg");
		UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget>();
		uiwgoAube.color = new Color(1, 1,1, 1);
		float Alphavalue = 0;
		double waited = 0;
		goZmAube.SetActive(true);
		
		while( 1f >= Alphavalue ){
			waited += Time.deltaTime;
			Alphavalue += 0.004f;
			uiwgoAube.color = new Color(1, 1, 1,Alphavalue);
			yield return 0;
		}
	}

	/// <summary>
	/// Works only with the Hera chosen. It sets bHeadOpenFlg, which skullLightSet requires, and
	/// zoomEndClick clears that flag again, so the head must be opened within the same zoom as
	/// placing the light.
	/// </summary>
	void skullHeadTouch(){
		if(bItemChoiceHeraFlg){
			AudioManager.instance.Break.Play();
			bHeadOpenFlg = true;
			goZmSkullHead.SetActive(false);
		}else{
			return;
		}
	}

	/// <summary>
	/// The right eye is checked first, so if both eye choice flags were true only the right eye
	/// would be placed. Each placement consumes its item icon.
	/// </summary>
	void skullEyeSet(){
		if(bItemChoiceEyeRightFlg){
			AudioManager.instance.Eye.Play();
			bEyeRightSetFlg = true;
			costItemIcon(goIconEyeRight, itemIconEyeRightGbm);
			goZmEyeRightInSkull.SetActive(true);
		}else if(bItemChoiceEyeLeftFlg){
			AudioManager.instance.Eye.Play();
			bEyeLeftSetFlg = true;
			costItemIcon(goIconEyeLeft, itemIconEyeLeftGbm);
			goZmEyeLeftInSkull.SetActive(true);
		}else{
			return;
		}
	}

	void skullLightSet(){
		if(bHeadOpenFlg && bItemChoiceLightFlg){
			AudioManager.instance.Eye.Play();
			bLightSetFlg = true;
			costItemIcon(goIconLight, itemIconLightGbm);
			goLightInSkull.SetActive(true);
		}else{
			return;
		}
	}

	/// <summary>
	/// Maps the three placement flags onto the four light objects. Example: light and right eye set
	/// but not the left shows goLight_NoInRight and goLight_Left. If eyes are set without the
	/// light, no branch matches and the objects keep their current state.
	/// </summary>
	void skullLightChange(){

		if(bLightSetFlg && bEyeRightSetFlg && bEyeLeftSetFlg){
			// When the light and both eyes are all set, the result is stored in PlayerPrefs under
			// SkullLight, so it persists across scene loads. openRefrigerator_s10 requires it.
			PlayerPrefs.SetInt( "SkullLight", 1 );
			goLight_NoInRight.SetActive(true);
			goLight_NoInLeft.SetActive(true);
			goLight_Right.SetActive(false);
			goLight_Left.SetActive(false);
		}else if(bLightSetFlg && bEyeRightSetFlg && !bEyeLeftSetFlg){
			goLight_NoInRight.SetActive(true);
			goLight_NoInLeft.SetActive(false);
			goLight_Right.SetActive(false);
			goLight_Left.SetActive(true);
		}else if(bLightSetFlg && !bEyeRightSetFlg && bEyeLeftSetFlg){
			goLight_NoInRight.SetActive(false);
			goLight_NoInLeft.SetActive(true);
			goLight_Right.SetActive(true);
			goLight_Left.SetActive(false);
		}else if(bLightSetFlg && !bEyeRightSetFlg && !bEyeLeftSetFlg){
			goLight_NoInRight.SetActive(false);
			goLight_NoInLeft.SetActive(false);
			goLight_Right.SetActive(true);
			goLight_Left.SetActive(true);
		}else if(!bLightSetFlg && !bEyeRightSetFlg && !bEyeLeftSetFlg){
			goLight_NoInRight.SetActive(false);
			goLight_NoInLeft.SetActive(false);
			goLight_Right.SetActive(false);
			goLight_Left.SetActive(false);
		}else{
			return;
		}
	}

	// ゾーム開始クリック
	private void zoomStartClick( string[] argumentArr ){
		int arg1 = int.Parse(argumentArr[0]);
		string arg2 = argumentArr[1];

		// Clears comments, the large heroine and every zoom object, and hides all four floor
		// objects before the base call opens the zoom. zoomEndClick shows the floors again only if
		// the Aube is not yet set at the door.
		commentCler();
		baseCharaLargeNo();
		bHeroineFlg = false;
		zmObjAllNoneActive();
		goCharaAll.SetActive(true);
		goFirstFloor.SetActive(false);
		goSecondfloor.SetActive(false);
		goFiestRoomOnUnder.SetActive(false);
		goUnderGroundfloor.SetActive(false);

		if(bIsZoom){
			charTextReset();
		}


		commentClerStage();

		baseZoomStartClick(arg2, arg1);

		switch (arg2) {
		case "Aube":
			// An item already gotten is shown over goZmBg2 with its collider off, so it can be
			// viewed but not picked up again. The other item cases follow the same rule.
			if(bAubeGetFlg){
				goZmBg2.SetActive(true);
				goZmAube.GetComponent<BoxCollider>().enabled = false;
			}
			goZmAube.SetActive(true);

			if(bAubeHeartFlg){
				goStage10_fukidashi8.SetActive(true);
			}else{
				goStage10_fukidashi2.SetActive(true);
			}

			goText2.SetActive(true);
			faceChange(2);
			break;
		case "EyeRight":
			if(bEyeRightGetFlg){
				goZmBg2.SetActive(true);
				goZmEyeRight.GetComponent<BoxCollider>().enabled = false;
			}
			goZmEyeRight.SetActive(true);
			goStage10_fukidashi3.SetActive(true);
			goText2.SetActive(true);
			faceChange(1);
			break;
		case "EyeLeft":
			if(bEyeLeftGetFlg){
				goZmBg2.SetActive(true);
				goZmEyeLeft.GetComponent<BoxCollider>().enabled = false;
			}
			goZmEyeLeft.SetActive(true);
			goStage10_fukidashi4.SetActive(true);
			goText2.SetActive(true);
			faceChange(1);
			break;
		case "Hera":
			if(bHeraGetFlg){
				goZmBg2.SetActive(true);
				goZmHera.GetComponent<BoxCollider>().enabled = false;
			}
			goZmHera.SetActive(true);
			goStage4_fukidashi5.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
		case "Umbrella":
			if(bUmbrellaGetFlg){
				goZmBg2.SetActive(true);
				goZmUmbrella.GetComponent<BoxCollider>().enabled = false;
			}
			goZmUmbrella.SetActive(true);
			goStage4_fukidashi3.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
		case "Light":
			if(bLightGetFlg){
				goZmBg2.SetActive(true);
				goZmLight.GetComponent<BoxCollider>().enabled = false;
			}
			goZmLight.SetActive(true);
			goStage6_fukidashi4.SetActive(true);
			goText2.SetActive(true);
			faceChange(1);
			break;
		// Once the code has opened the refrigerator, the zoom shows the inside, including the
		// heart until it has been touched. Before that, it shows the number dial that
		// inputLockPanel drives.
		case "RefrigeratorNumber_s10":
			if(bIsRefrigeratorOpen){
				goZmRefrigeratorNumber.SetActive(false);
				goZmRefrigeraror.SetActive(true);
				if(!bAubeHeartFlg){
					goHeartInRefrigerator.SetActive(true);


					goStage10_fukidashi7.SetActive(true);
					goText2.SetActive(true);
					faceChange(3);
				}else{
					goHeartInRefrigerator.SetActive(false);
					goBg4_fukidashi3.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
				}
			}else{
				goZmRefrigeratorNumber.SetActive(true);
				goBg4_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
			}
			break;
		case "Cabinet":
			// The Aube inside the cabinet is shown only until it has been gotten.
			if(!bAubeGetFlg){
				goAube.SetActive(true);
			}else{
				goAube.SetActive(false);
			}
			goZmCabinet.SetActive(true);
			goBg8_fukidashi1.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
		case "Skull":
			goZmSkull.SetActive(true);
			goZmSkullHead.SetActive(true);
			goStage4_fukidashi8.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
		default:
			break;
		}
	}
	
	
	// ゾーム　２つ以上表示されるオブジェクト用の２つ目以降のタッチ用ゾーム処理
	private void zoomDoubleStartClick( string[] argumentArr ){
		// Opens a zoom nested inside another: the Aube from the cabinet or the Light from the
		// drawer. The zoom-out button is pointed at zoomDoubleEndClick, so closing goes back to
		// the container view.
		int arg1 = int.Parse(argumentArr[0]);
		string arg2 = argumentArr[1];

		baseZoomStartClick(arg2, arg1);
		goFirstFloor.SetActive(false);
		goSecondfloor.SetActive(false);
		goFiestRoomOnUnder.SetActive(false);
		goUnderGroundfloor.SetActive(false);
		
		switch (arg2) {
		case "Aube":
			// If the Aube has already been gotten, the method returns here without showing
			// anything, after the base zoom call and after the floors were hidden.
			if(!bAubeGetFlg){
				goZmBg2.SetActive(true);
				goZmAube.SetActive(true);
				commentBaseCler();
				goStage10_fukidashi2.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, arg1, arg2, "zoomDoubleEndClick");
				
			}else{
				return;
			}
			break;
		case "Light":
			goZmBg2.SetActive(true);
			goZmLight.SetActive(true);
			commentBaseCler();
			goStage6_fukidashi4.SetActive(true);
			goText2.SetActive(true);
			faceChange(1);
			itemIconGbmChange(gbmFooterZmOutBtn, arg1, arg2, "zoomDoubleEndClick");
			break;
		default:
			break;
		}
	}
	
	
	// ゾームアウトクリック
	private void zoomEndClick( string[] argumentArr){
		// The base handler runs first. Then all zoom objects and comments are cleared and the
		// head-open state is dropped. The item case deselects the item that was in use and sets
		// its icon back to itemChoiceOn, so the next tap selects it instead of zooming.
		int arg1 = int.Parse(argumentArr[0] );
		string arg2 = argumentArr[1];

		baseZoomEndClick( arg2, arg1 );

		zmObjAllNoneActive();
		commentCler();

		charTextReset();

		Stage10.bHeartAnimeFlg = false;

		bHeadOpenFlg = false;

		if(panelViewNumber == 1 &&
		   !bHeroineFlg ){
			if(bAubeHeartFlg && !bAubeDoorSetFlg){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
		}
		
		if(panelViewNumber == 4 &&
		   !bHeroineFlg ){
			if(!bAubeHeartFlg){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
		}

		if(panelViewNumber == 7){
			skullLightChange();
		}
		
		switch (arg2) {
		case "Aube":
			chgItemChoiceBg( false, arg1 );
			goZmAube.SetActive(false);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			bItemChoiceAubeFlg = false;
			break;
		case "EyeRight":
			chgItemChoiceBg( false, arg1 );
			goZmEyeRight.SetActive(false);
			itemIconEyeRightGbm.functionName = "itemChoiceOn";
			bItemChoiceEyeRightFlg = false;
			break;
		case "EyeLeft":
			chgItemChoiceBg( false, arg1 );
			goZmEyeLeft.SetActive(false);
			itemIconEyeLeftGbm.functionName = "itemChoiceOn";
			bItemChoiceEyeLeftFlg = false;
			break;
		case "Hera":
			chgItemChoiceBg( false, arg1 );
			goZmHera.SetActive(false);
			itemIconHeraGbm.functionName = "itemChoiceOn";
			bItemChoiceHeraFlg = false;
			break;
		case "Umbrella":
			chgItemChoiceBg( false, arg1 );
			goZmUmbrella.SetActive(false);
			itemIconUmbrellaGbm.functionName = "itemChoiceOn";
			bItemChoiceUmbrellaFlg = false;
			break;
		case "Light":
			chgItemChoiceBg( false, arg1 );
			goZmLight.SetActive(false);
			itemIconLightGbm.functionName = "itemChoiceOn";
			bItemChoiceLightFlg = false;
			break;
		default:
			break;
		}

		// If a block above raised the heroine face, comments are cleared again and the face is set
		// to 1 after the item cleanup.
		if(bHeroineFlg){
			commentCler();
			baseCharaLargeNo();
			largeFaceChange(1);
		}

		// Turns every item icon collider back on, undoing the disabling done by WaitForAube and
		// WaitForTime.
		if(!bcIconAube0.enabled){
			bcIconAube0.enabled = true;
		}
		if(!bcIconEyeRight.enabled){
			bcIconEyeRight.enabled = true;
		}
		if(!bcIconEyeLeft.enabled){
			bcIconEyeLeft.enabled = true;
		}
		if(!bcIconHera.enabled){
			bcIconHera.enabled = true;
		}
		if(!bcIconUmbrella.enabled){
			bcIconUmbrella.enabled = true;
		}
		if(!bcIconLight.enabled){
			bcIconLight.enabled = true;
		}

		// Before the door is set, the floors come back, and the arrows stay off on views 7 and 8.
		// After the door is set, the arrows, floors and door collider stay off.
		if( !bAubeDoorSetFlg) {
			goFirstFloor.SetActive( true );
			goSecondfloor.SetActive( true );
			goFiestRoomOnUnder.SetActive( true );
			goUnderGroundfloor.SetActive( true );
			if(panelViewNumber == 7 || panelViewNumber == 8){
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
			}
		} else if( bAubeDoorSetFlg) {
			goFooterBtnLeft.SetActive( false );
			goFooterBtnRight.SetActive( false );
			goDoorFrame.GetComponent<BoxCollider>().enabled = false;
			goFirstFloor.SetActive(false);
			goSecondfloor.SetActive(false);
			goFiestRoomOnUnder.SetActive(false);
			goUnderGroundfloor.SetActive(false);
		}
	}
	
	
	// ゾームアウトクリック
	private void zoomDoubleEndClick( string[] argumentArr){
		int arg1 = int.Parse(argumentArr[0] );
		string arg2 = argumentArr[1];
		goZmBg2.SetActive(false);
		commentClerStage();
		
		switch (arg2) {
		case "Aube":
			if(bAubeGetFlg){
				goAube.SetActive(false);
			}else{
				goAube.SetActive(true);}
			goZmAube.SetActive(false);
			goZmCabinet.SetActive(true);

			goBg8_fukidashi1.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			itemIconGbmChange(gbmFooterZmOutBtn, arg1, arg2, "zoomEndClick");
			break;
		case "Light":
			if(bLightGetFlg){
				goLightInDrawer.SetActive(false);
			}else{
				goLightInDrawer.SetActive(true);
			}
			goZmLight.SetActive(false);
			goZmDrawer.SetActive(true);
			goBg7_fukidashi2.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			itemIconGbmChange(gbmFooterZmOutBtn, arg1, arg2, "zoomEndClick");
			break;
		default:
			break;
		}
	}
	
	
	// アイテム取得
	private void itemGet(string itemType){
		// The slot index is 0 for Photo and otherwise comes from itemGetNo. It is written into the
		// item's button and used to position the new icon. The gotten flags set below are what
		// zoomStartClick, zoomDoubleEndClick and WaitForAube read.
		AudioManager.instance.Item.Play();

		int arg1;
		if(itemType == "Photo"){
			arg1 = 0;
		}else{
			arg1 = itemGetNo();
		}

		if(panelViewNumber == 1 &&
		   !bHeroineFlg ){
			if(bAubeHeartFlg && !bAubeDoorSetFlg){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
		}
		if(panelViewNumber == 4 &&
		   !bHeroineFlg ){
			if(!bAubeHeartFlg){
				largeFaceChange(1);
				bHeroineFlg = true;
			}else{
				bHeroineFlg = false;
			}
		}

		switch (itemType) {
		// The Aube and the Light are picked up inside a nested zoom. Instead of ending the zoom,
		// they return to the container's balloon and point the zoom-out button at zoomEndClick.
		// The other items end the zoom through baseZoomEndItemGet.
		case "Aube":
			commentCler();

			bAubeGetFlg = true;
			goAube.SetActive(false);
			goZmAube.SetActive(false);
			goIconAube0.SetActive(true);
			itemIconGbmChange (itemIconAube0Gbm, arg1, itemType, "itemChoiceOn");
			itemIconPosition(goIconAube0, arg1);

			// 取得後のコメント用
			goZmBg2.SetActive(false);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";

			commentClerStage();
			goBg8_fukidashi1.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);

			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);

			goFiestRoomOnUnder.SetActive(false);
			break;
		case "EyeRight":
			baseZoomEndItemGet();
			commentCler();

			bEyeRightGetFlg = true;
			goEyeRight.SetActive(false);
			goZmEyeRight.SetActive(false);
			goIconEyeRight.SetActive(true);
			itemIconGbmChange (itemIconEyeRightGbm, arg1, itemType, "itemChoiceOn");
			itemIconPosition(goIconEyeRight, arg1);		break;
		case "EyeLeft":
			baseZoomEndItemGet();
			commentCler();

			bEyeLeftGetFlg = true;
			goEyeLeft.SetActive(false);
			goZmEyeLeft.SetActive(false);
			goIconEyeLeft.SetActive(true);
			itemIconGbmChange (itemIconEyeLeftGbm, arg1, itemType, "itemChoiceOn");
			itemIconPosition(goIconEyeLeft, arg1);		break;
		case "Hera":
			baseZoomEndItemGet();
			commentCler();

			bHeraGetFlg = true;
			goHera.SetActive(false);
			goZmHera.SetActive(false);
			goIconHera.SetActive(true);
			itemIconGbmChange (itemIconHeraGbm, arg1, itemType, "itemChoiceOn");
			itemIconPosition(goIconHera, arg1);			break;
		case "Umbrella":
			baseZoomEndItemGet();
			commentCler();

			bUmbrellaGetFlg = true;
			goUmbrella.SetActive(false);
			goZmUmbrella.SetActive(false);
			goIconUmbrella.SetActive(true);
			itemIconGbmChange (itemIconUmbrellaGbm, arg1, itemType, "itemChoiceOn");
			itemIconPosition(goIconUmbrella, arg1);		break;
		case "Light":
			commentCler();

			bLightGetFlg = true;
			goLightInDrawer.SetActive(false);
			goZmLight.SetActive(false);
			goIconLight.SetActive(true);
			itemIconGbmChange (itemIconLightGbm, arg1, itemType, "itemChoiceOn");
			itemIconPosition(goIconLight, arg1);		

			// 取得後のコメント用
			goZmBg2.SetActive(false);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";

			commentClerStage();
			goBg7_fukidashi2.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);

			goFirstFloor.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
			break;
		default:
			break;
		}
	}
	
	private void zmObjAllNoneActive(){
		baseZmObjAllNoneActive();
		// goAube, the Aube inside the cabinet, is hidden along with the zoom objects, so
		// zoomStartClick and zoomDoubleEndClick show it again when they need it.
		goZmAube.SetActive(false);
		goZmAube10.SetActive(false);
		goAube.SetActive(false);
		goZmEyeRight.SetActive(false);
		goZmEyeLeft.SetActive(false);
		goZmHera.SetActive(false);
		goZmUmbrella.SetActive(false);
		goZmCabinet.SetActive(false);
		goZmLight.SetActive(false);
	}
	
	
	// アイテム選択
	private void itemChoiceOn( string[] argumentArr ){
		// An unknown item type returns after the select sound, without changing any selection.
		AudioManager.instance.ItemSelect.Play();

		int arg1 = int.Parse(argumentArr[0]);
		string arg2 = argumentArr[1];
		
		switch (arg2) {
		case "Aube":
		case "EyeRight":
		case "EyeLeft":
		case "Hera":
		case "Umbrella":
		case "Light":
			break;
		default:
			return;
		}
		int otherItem = 0;
		int otherItemIconNum = 0;
		// Outside a zoom, every chosen flag is cleared and its icon is reset. otherItem ends as
		// the number of the last item cleared (1 for the Aube up to 6 for the Light), and only
		// whether it is non-zero matters below.
		if(!bIsZoom){
			if(bItemChoiceAubeFlg){
				otherItem = 1;
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			}
			if(bItemChoiceEyeRightFlg){
				otherItem = 2;
				bItemChoiceEyeRightFlg = false;
				itemIconEyeRightGbm.functionName = "itemChoiceOn";
			}
			if(bItemChoiceEyeLeftFlg){
				otherItem = 3;
				bItemChoiceEyeLeftFlg = false;
				itemIconEyeLeftGbm.functionName = "itemChoiceOn";
			}
			if(bItemChoiceHeraFlg){
				otherItem = 4;
				bItemChoiceHeraFlg= false;
				itemIconHeraGbm.functionName = "itemChoiceOn";
			}
			if(bItemChoiceUmbrellaFlg){
				otherItem = 5;
				bItemChoiceUmbrellaFlg = false;
				itemIconUmbrellaGbm.functionName = "itemChoiceOn";
			}
			if(bItemChoiceLightFlg){
				otherItem = 6;
				bItemChoiceLightFlg= false;
				itemIconLightGbm.functionName = "itemChoiceOn";
			}
			
		}else{
			// Inside a zoom, every icon whose button has a handler name loses its highlight and
			// goes back to itemChoiceOn, whether or not it was the chosen one. In this path
			// otherItem stays 0.
			if(itemIconAube0Gbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg= false;
			}
			if(itemIconEyeRightGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconEyeRightGbm.intArgument);
				itemIconEyeRightGbm.functionName = "itemChoiceOn";
				bItemChoiceEyeRightFlg= false;
			}
			if(itemIconEyeLeftGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconEyeLeftGbm.intArgument);
				itemIconEyeLeftGbm.functionName = "itemChoiceOn";
				bItemChoiceEyeLeftFlg= false;
			}
			if(itemIconHeraGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconHeraGbm.intArgument);
				itemIconHeraGbm.functionName = "itemChoiceOn";
				bItemChoiceHeraFlg= false;
			}
			if(itemIconUmbrellaGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconUmbrellaGbm.intArgument);
				itemIconUmbrellaGbm.functionName = "itemChoiceOn";
				bItemChoiceUmbrellaFlg= false;
			}
			if(itemIconLightGbm.functionName != string.Empty){
				chgItemChoiceBg(false, itemIconLightGbm.intArgument);
				itemIconLightGbm.functionName = "itemChoiceOn";
				bItemChoiceLightFlg= false;
			}
		}
		
		if(otherItem != 0){
			ofItemIconChoiceOtherBg(arg1);
		}
		
		chgItemChoiceBg(true, arg1);

		// The chosen icon's button now calls zoomStartClick, so tapping the selected icon again
		// zooms into it, and zoomEndClick later restores itemChoiceOn. Example: choosing the
		// Umbrella in slot 3 sets bItemChoiceUmbrellaFlg, which toothTouch checks.
		switch (arg2) {
		case "Aube":
			itemIconGbmChange (itemIconAube0Gbm, arg1, arg2, "zoomStartClick");
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if(bIsZoom){
				itemIconGbmChange (itemIconAube0Gbm, arg1, arg2, "zoomStartClick");
				itemIconAube0Gbm.arrFlg = true;
			}
			break;
		case "EyeRight":
			itemIconGbmChange (itemIconEyeRightGbm, arg1, arg2, "zoomStartClick");
			itemIconEyeRightGbm.arrFlg = true;
			bItemChoiceEyeRightFlg = true;
			if(bIsZoom){
				itemIconGbmChange (itemIconEyeRightGbm, arg1, arg2, "zoomStartClick");
				itemIconEyeRightGbm.arrFlg = true;
			}
			break;
		case "EyeLeft":
			itemIconGbmChange (itemIconEyeLeftGbm, arg1, arg2, "zoomStartClick");
			itemIconEyeLeftGbm.arrFlg = true;
			bItemChoiceEyeLeftFlg = true;
			if(bIsZoom){
				itemIconGbmChange (itemIconEyeLeftGbm, arg1, arg2, "zoomStartClick");
				itemIconEyeLeftGbm.arrFlg = true;
			}
			break;
		case "Hera":
			itemIconGbmChange (itemIconHeraGbm, arg1, arg2, "zoomStartClick");
			itemIconHeraGbm.arrFlg = true;
			bItemChoiceHeraFlg = true;
			if(bIsZoom){
				itemIconGbmChange (itemIconHeraGbm, arg1, arg2, "zoomStartClick");
				itemIconHeraGbm.arrFlg = true;
			}
			break;
		case "Umbrella":
			itemIconGbmChange (itemIconUmbrellaGbm, arg1, arg2, "zoomStartClick");
			itemIconUmbrellaGbm.arrFlg = true;
			bItemChoiceUmbrellaFlg = true;
			if(bIsZoom){
				itemIconGbmChange (itemIconUmbrellaGbm, arg1, arg2, "zoomStartClick");
				itemIconUmbrellaGbm.arrFlg = true;
			}
			break;
		case "Light":
			itemIconGbmChange (itemIconLightGbm, arg1, arg2, "zoomStartClick");
			itemIconLightGbm.arrFlg = true;
			bItemChoiceLightFlg = true;
			if(bIsZoom){
				itemIconGbmChange (itemIconLightGbm, arg1, arg2, "zoomStartClick");
				itemIconLightGbm.arrFlg = true;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Loads the scene named TopScene. Both ending coroutines finish by calling this.
	/// </summary>
	private void titleClick(){
		Application.LoadLevel("TopScene");
	}

	/// <summary>
	/// Opens only when the four dials read 3, 5, 9 and 6 and SkullLight is stored as 1. A correct
	/// code without the lit skull does nothing. Because it runs after every dial change, the lock
	/// opens as soon as the last correct digit is set.
	/// </summary>
	protected void openRefrigerator_s10(){
		if( iLockPanelInput1 == 3 &&
		    iLockPanelInput2 == 5 &&
		    iLockPanelInput3 == 9 &&
		    iLockPanelInput4 == 6 ){

			if(PlayerPrefs.GetInt("SkullLight") == 1){
				AudioManager.instance.Open.Play();
				AudioManager.instance.Heart2.Play();
				charTextReset();
				goZmRefrigeratorNumber.SetActive(false);
				goZmRefrigeraror.SetActive(true);
				bIsRefrigeratorOpen = true;

				// The heart appears inside with its own balloon until the heart has been touched.
				// After that, the refrigerator shows an ordinary balloon.
				if(!bAubeHeartFlg){
					goHeartInRefrigerator.SetActive(true);
					goStage10_fukidashi7.SetActive(true);
					goText2.SetActive(true);
					faceChange(3);
				}else{
					goBg4_fukidashi3.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
				}
			}else{
				return;
			}
		}
	}
	
	/// <summary>
	/// Argument 0 picks dial 1 to 4 and argument 1 is "up" or "down"; any other values only play
	/// the dial sound. Values wrap within 0 to iLockPanelMaxNum: up from the maximum gives 0, and
	/// down from 0 gives the maximum. The sprite name is "number" followed by the value, for
	/// example number7.
	/// </summary>
	protected void inputLockPanel( string[] argumentArr ){
		AudioManager.instance.Dial.Play();
		int arg1 = int.Parse(argumentArr[0]);
		string arg2 = argumentArr[1];
		
		
		if( arg2 == "up" ){
			
			switch( arg1 ){
				case 1:
					// The >= test also sends any value above the maximum back to 0.
					if( iLockPanelInput1 >= iLockPanelMaxNum ){
						iLockPanelInput1 = 0;
					}else{
						iLockPanelInput1++;
					}
					uisgoZmLockDisp1.spriteName = "number"+iLockPanelInput1;
					openRefrigerator_s10();
					break;
				case 2:
					if( iLockPanelInput2 >= iLockPanelMaxNum ){
						iLockPanelInput2 = 0;
					}else{
						iLockPanelInput2++;
					}
					uisgoZmLockDisp2.spriteName = "number"+iLockPanelInput2;
					openRefrigerator_s10();
					break;
				case 3:
					if( iLockPanelInput3 >= iLockPanelMaxNum ){
						iLockPanelInput3 = 0;
					}else{
						iLockPanelInput3++;
					}
					uisgoZmLockDisp3.spriteName = "number"+iLockPanelInput3;
					openRefrigerator_s10();
					break;
				case 4:
					if( iLockPanelInput4 >= iLockPanelMaxNum ){
						iLockPanelInput4 = 0;
					}else{
						iLockPanelInput4++;
					}
					uisgoZmLockDisp4.spriteName = "number"+iLockPanelInput4;
					openRefrigerator_s10();
					break;
				default:
					break;
			}
		}else if(arg2 == "down"){
			switch( arg1 ){
			case 1:
				// The <= test sends any negative value to the maximum, just as the up branch wraps
				// from the top.
				if( iLockPanelInput1 <= 0 ){
					iLockPanelInput1 = iLockPanelMaxNum;
				}else{
					iLockPanelInput1--;
				}
				uisgoZmLockDisp1.spriteName = "number"+iLockPanelInput1;
				openRefrigerator_s10();
				break;
			case 2:
				if( iLockPanelInput2 <= 0 ){
					iLockPanelInput2 = iLockPanelMaxNum;
				}else{
					iLockPanelInput2--;
				}
				uisgoZmLockDisp2.spriteName = "number"+iLockPanelInput2;
				openRefrigerator_s10();
				break;
			case 3:
				if( iLockPanelInput3 <= 0 ){
					iLockPanelInput3 = iLockPanelMaxNum;
				}else{
					iLockPanelInput3--;
				}
				uisgoZmLockDisp3.spriteName = "number"+iLockPanelInput3;
				openRefrigerator_s10();
				break;
			case 4:
				if( iLockPanelInput4 <= 0 ){
					iLockPanelInput4 = iLockPanelMaxNum;
				}else{
					iLockPanelInput4--;
				}
				uisgoZmLockDisp4.spriteName = "number"+iLockPanelInput4;
				openRefrigerator_s10();
				break;
			default:
				break;
			}
			
		}

	}


}
