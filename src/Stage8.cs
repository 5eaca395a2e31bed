/*
 * Runs the eighth stage of a point-and-click room: button callbacks named by string show speech
 * bubbles, zoom views, item pickups and item selection, all driven by flags and objects inherited
 * from StageObj8. Icon buttons carry a functionName, and the code rewires it between itemChoiceOn,
 * zoomStartClick, zoomEndClick and zoomDoubleEndClick, so the same icon does different things as
 * play moves on. The puzzle moves through flags in order: the book sets bBookClearFlg, then the
 * key change sets bChangeKeyFlg. Opening the safe then sets bOpenSafeFlg, putting the Aube in the
 * lungs sets bAubeLungsFlg, and the final hole comment ends the stage. Update separately runs a
 * timed blink on the character face sprites.
 */
using UnityEngine;
using System.Collections;

public class Stage8 : StageObj8
{

	void Awake ()
	{
		objAwake ();
		Debug.Log ("bBlackGGetFlg: " + bBlackGGetFlg);
	}
	void Update ()
	{
		// The blink timer grows by frame time, and once it passes fClearBlinkTime a blink
		// coroutine is started.
		baseUpdate ();
		fBlinkTime += Time.deltaTime;

		if (fClearBlinkTime < fBlinkTime) {
			// WaitForIt zeroes fBlinkTime on its first step, before its first yield, so the next
			// frame does not start another coroutine.
			StartCoroutine (WaitForIt ());
		}
	}

	/// <summary>
	/// Stops and rewinds the face sprite animations, waits a random 5 to 15 seconds, and then lets
	/// Blink restart them. Only faces whose objects are active are touched, but both animations are
	/// rewound in every case.
	/// </summary>
	private IEnumerator WaitForIt ()
	{
		fBlinkTime = 0.0f;
		if (goFace1.activeInHierarchy) {
			uisaFace1.enabled = false;
		}
		if (goFaceLarge1.activeInHierarchy) {
			uisaFaceLarge1.enabled = false;
		}
		uisaFace1.Reset ();
		uisaFaceLarge1.Reset ();
		yield return new WaitForSeconds (Random.Range (5f, 15f));
		Blink ();
	}

	private void Blink ()
	{
		if (goFace1.activeInHierarchy) {
			uisaFace1.enabled = true;
		}
		if (goFaceLarge1.activeInHierarchy) {
			uisaFaceLarge1.enabled = true;
		}
	}

	/// <summary>
	/// Hides every bubble this stage can show, including ones shared from stages 1, 2 and 6. Any
	/// new bubble used by this stage must be added here, or it stays on screen when another comment
	/// opens.
	/// </summary>
	private void commentClerStage ()
	{
		goStage8_fukidashi1.SetActive (false);
		goStage8_fukidashi2.SetActive (false);
		goStage8_fukidashi3.SetActive (false);
		goStage8_fukidashi4.SetActive (false);
		goStage8_fukidashi5.SetActive (false);
		goStage8_fukidashi6.SetActive (false);
		goStage8_fukidashi7.SetActive (false);
		goStage8_fukidashi8.SetActive (false);
		goStage8_fukidashi9.SetActive (false);
		goStage8_fukidashi10.SetActive (false);
		goStage1_fukidashi1.SetActive (false);
		goStage1_fukidashi2.SetActive (false);
		goStage1_fukidashi4.SetActive (false);
		goStage2_fukidashi11.SetActive (false);
		goStage2_fukidashi12.SetActive (false);
		goStage6_fukidashi2.SetActive (false);
	}

	/// <summary>
	/// Resets the screen after a comment. The large character's collider is turned back on here
	/// because the "Heroine" comment turns it off. A large face in states 2 to 5 is put back to
	/// state 1.
	/// </summary>
	private void commentCler ()
	{
		commentBaseCler ();
		commentClerStage ();
		zoomOutCommentCler ();

		goCharaLarge.GetComponent<BoxCollider> ().enabled = true;
		if (goFaceLarge2.activeInHierarchy || goFaceLarge3.activeInHierarchy || 
			goFaceLarge4.activeInHierarchy || goFaceLarge5.activeInHierarchy) {
			largeFaceChange (1);
		}
		// Views 7 and 8 hide the footer arrows and show their own floor object instead. Every
		// other view gets both arrows back.
		if (panelViewNumber == 7 || panelViewNumber == 8) {
			goFooterBtnLeft.SetActive (false);
			goFooterBtnRight.SetActive (false);
			if (panelViewNumber == 7) {
				goFirstFloor.SetActive (true);
			} else {
				goFiestRoomOnUnder.SetActive (true);
			}
		} else {
			goFooterBtnLeft.SetActive (true);
			goFooterBtnRight.SetActive (true);
		}
	}

	private void zoomOutCommentCler ()
	{
	}

	/// <summary>
	/// Every handled view clears comments and the large character first. Only view 6 sets
	/// bHeroineFlg and the heroine's face, which zoomEndClick and itemGet later rely on. Numbers
	/// outside 1 to 8 run only the base handler.
	/// </summary>
	private void footerViewChangeClick (int paramViewNumber)
	{
		baseFooterViewChangeClick (paramViewNumber);
		if (paramViewNumber == 1) {
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if (paramViewNumber == 2) {
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
			goSecondfloor.SetActive (true);
			goUnderGroundfloor.SetActive (true);
		} else if (paramViewNumber == 3) {
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if (paramViewNumber == 4) {
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
			// Leaving for view 4 clears the shared static animation flag on StageObj8.
			if (StageObj8.bAnimeFlg) {
				StageObj8.bAnimeFlg = false;
			}
		} else if (paramViewNumber == 5) {
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if (paramViewNumber == 6) {
			commentCler ();
			baseCharaLargeNo ();
			largeFaceChange (1);
			bHeroineFlg = true;
		} else if (paramViewNumber == 7) {
			goFirstFloor.SetActive (true);
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
		} else if (paramViewNumber == 8) {
			commentCler ();
			baseCharaLargeNo ();
			bHeroineFlg = false;
			goFiestRoomOnUnder.SetActive (true);
		}
	}

	/// <summary>
	/// argumentArr holds a number and a type string, and int.Parse throws if the first entry is not
	/// numeric. While bCommentFlg is set, taps are ignored, so one comment at a time is shown until
	/// something resets the flag.
	/// </summary>
	private void comment (string[] argumentArr)
	{
		int commentNo = int.Parse (argumentArr [0]);
		string commentType = argumentArr [1];
		if (bCommentFlg) {
			return;
		}
		commentClerStage ();
		if (!bCommentFlg) {
			AudioManager.instance.Button.Play ();
			bCommentFlg = true;
			goCharaAll.SetActive (true);
			switch (commentType) {
			case "Door":
				goBg1_fukidashi1.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "Hole":
				// The hole has three outcomes. If the Aube is selected and already placed in the
				// lungs, comment number 8 finishes the stage and any other number shows bubble 4.
				// If the Aube is selected but not yet used, bubble 4 is shown. With no Aube
				// selection, the door sound and bubble 1 play.
				if (bItemChoiceAubeFlg && bAubeLungsFlg) {
					if (commentNo == 8) {
						AudioManager.instance.AubeSet.Play ();
						// This is started by name, so the string must match the WaitForAube method
						// exactly.
						StartCoroutine ("WaitForAube");
					} else {
						goStage1_fukidashi4.SetActive (true);
						goText1.SetActive (true);
						faceChange (1);
					} 
				} else if (bItemChoiceAubeFlg) {
					goStage1_fukidashi4.SetActive (true);
					goText1.SetActive (true);
					faceChange (1);
				} else {
					AudioManager.instance.Door.Play ();
					goStage1_fukidashi1.SetActive (true);
					goText1.SetActive (true);
					faceChange (1);
				}
				break;
			case "CompAube":
				goStage2_fukidashi12.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "Cupboard":
				goBg1_fukidashi3.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "Sink":
				goBg4_fukidashi1.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "Refrigerator":
				goBg4_fukidashi2_2.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "BathRoomDoor":
				goBg5_fukidashi1.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "Toilet":
				goBg6_fukidashi1.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			case "Umbrella":
				goBg1_fukidashi2.SetActive (true);
				goText1.SetActive (true);
				faceChange (1);
				break;
			// The heroine comment turns off the large character's collider so she can't be tapped
			// again mid-comment, and commentCler turns it back on.
			case "Heroine":
				goStage8_fukidashi1.SetActive (true);
				largeFaceChange (4);
				goText2.SetActive (true);
				goCharaLarge.GetComponent<BoxCollider> ().enabled = false;
				break;
			}
		}
	}
	/// <summary>
	/// Ends the stage: blocks the bar icon and the arrows, shows the finished object, and spends
	/// the Aube icon. It shakes the panel, then after 2 seconds shows the last bubble and sets the
	/// escape flag. Nothing here gives the arrows or the bar collider back.
	/// </summary>
	private IEnumerator WaitForAube(){
		if (bBarGetFlg) {
			bcIconBar.enabled = false;
		}
		goFooterBtnLeft.SetActive (false);
		goFooterBtnRight.SetActive (false);
		goAube8Comp.SetActive (true);
		costItemIcon (goIconAube0, itemIconAube0Gbm);
		iTween.ShakePosition (goPanelView1, iTween.Hash ("x", 0.01));
		yield return new WaitForSeconds (2.0f);
		goStage8_fukidashi9.SetActive (true);
		goText2.SetActive (true);
		faceChange (1);
		setEscapeFlg (true);
	}

	/// <summary>
	/// Swaps the first bubble of a two-part message for its second part, chosen by the given key.
	/// Unknown keys do nothing.
	/// </summary>
	private void longComment (string textype)
	{
		switch (textype) {
		case "stage1_fukidashi2":
			goStage1_fukidashi1.SetActive (false);
			goStage1_fukidashi2.SetActive (true);
			break;
		case "stage8_fukidashi4":
			goStage8_fukidashi3.SetActive (false);
			goStage8_fukidashi4.SetActive (true);
			break;
		}

	}

	private void touchBook ()
	{
		AudioManager.instance.Monooto.Play ();

		StartCoroutine (WaitForBook ());
	}

	/// <summary>
	/// Locks input while the book fades: held-item icon colliders, the skull and drawer colliders,
	/// and the footer arrows. After the 2 second fade the book is hidden, and 0.3 seconds later the
	/// bubble shows. The colliders come back, but the arrows and goFirstFloor are left off.
	/// </summary>
	private IEnumerator WaitForBook ()
	{
		zmObjAllNoneActive ();
		if (bBarGetFlg) {
			bcIconBar.enabled = false;
		}
		if (bAubeGetFlg) {
			bcIconAube0.enabled = false;
		}
		if (bBlackGGetFlg) {
			bcIconBlackG.enabled = false;
		}
		goSkullTouch.GetComponent<BoxCollider> ().enabled = false;
		goDrawerTouch.GetComponent<BoxCollider> ().enabled = false;
		goFooterBtnLeft.SetActive (false);
		goFooterBtnRight.SetActive (false);
		goFirstFloor.SetActive (false);
		goBook.GetComponent<TweenAlpha> ().enabled = true;
		yield return new WaitForSeconds (2f);
		goBook.SetActive (false);
		yield return new WaitForSeconds (0.3f);
		goStage8_fukidashi6.SetActive (true);
		goText2.SetActive (true);
		faceChange (3);
		if (bBarGetFlg) {
			bcIconBar.enabled = true;
		}
		if (bAubeGetFlg) {
			bcIconAube0.enabled = true;
		}
		if (bBlackGGetFlg) {
			bcIconBlackG.enabled = true;
		}
		goSkullTouch.GetComponent<BoxCollider> ().enabled = true;
		goDrawerTouch.GetComponent<BoxCollider> ().enabled = true;
		// The safe branch in zoomStartClick needs this flag before it will open the safe.
		bBookClearFlg = true;
	}

	/// <summary>
	/// Does something only while the Aube is selected. The heartbeat is swapped for the Aube sound
	/// and bAubeLungsFlg is set, which changes the later safe, zoom and hole branches. Panel 6
	/// keeps shaking with a looping tween.
	/// </summary>
	private void LungsTouch ()
	{
		if (bItemChoiceAubeFlg) {
			AudioManager.instance.Heart2.Stop ();
			AudioManager.instance.Aube.Play ();
			StartCoroutine (WaitForTime ());
			bAubeLungsFlg = true;
			iTween.ShakePosition (goPanelView6, iTween.Hash ("x", 0, "looptype", iTween.LoopType.loop));
		}
	}

	/// <summary>
	/// Blocks the same inputs as WaitForBook, plus the zoom-out button. It swaps the Aube icon and
	/// zoom sprites to their stage-8 look and starts the fade-in. After 2 seconds it removes the
	/// lungs from the safe and replaces bubble 7 with bubble 8.
	/// </summary>
	private IEnumerator WaitForTime ()
	{
		zmObjAllNoneActive ();
		if (bBarGetFlg) {
			bcIconBar.enabled = false;
		}
		if (bAubeGetFlg) {
			bcIconAube0.enabled = false;
		}
		if (bBlackGGetFlg) {
			bcIconBlackG.enabled = false;
		}
		goFooterZmOutBtn.SetActive (false);
		goFooterBtnLeft.SetActive (false);
		goFooterBtnRight.SetActive (false);

		goPanelZoom.SetActive (true);
		uisItemIconAube0Img.spriteName = "itemicon_aube8";
		uisgoZmAubeImg.spriteName = "item_stage8_aube";
		StartCoroutine (AubeScreen ());
		goZmAube.GetComponent<BoxCollider> ().enabled = false;
		yield return new WaitForSeconds (2f);
		goLungsInSafe.SetActive (false);
		goStage8_fukidashi8.SetActive (true);
		goStage8_fukidashi7.SetActive (false);
		goText2.SetActive (true);
		faceChange (1);
		goFooterZmOutBtn.SetActive (true);
		// The zoom-out button is wired back by hand because it was hidden during the animation.
		// Its slot number comes from the Aube icon, so zoomEndClick deselects the right slot.
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		gbmFooterZmOutBtn.strArgument = "Aube";
		gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
	}

	/// <summary>
	/// Fades the zoomed Aube in by 0.004 alpha per frame, not per second. It takes about 250
	/// frames, roughly four seconds at 60 fps, and runs longer on slower frame rates. The first
	/// pass sets alpha to 0.004 before yielding, so the opaque colour set just before it is never
	/// drawn.
	/// </summary>
	private IEnumerator AubeScreen ()
	{
		// Started by name, so this string has to match a coroutine method named playFlashBg.
		StartCoroutine ("playFlashBg");
		UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget> ();
		uiwgoAube.color = new Color (1.0f, 1.0f, 1.0f, 1.0f);
		float Alphavalue = 0.0f;
		double waited = 0;

		goZmAube.SetActive (true);
		while (Alphavalue <= 1) {
			waited += Time.deltaTime;
			Alphavalue += 0.004f;
			uiwgoAube.color = new Color (1.0f, 1.0f, 1.0f, Alphavalue);
			yield return 0;
		}
	}

	/// <summary>
	/// Opens the zoom view for a selected item icon. It first clears comments, the large character,
	/// zoom objects and all floor objects, so only the zoomed item shows. charTextReset runs only
	/// when a zoom is already open, which covers moving straight from one zoom to another.
	/// </summary>
	private void zoomStartClick (string[] argumentArr)
	{
		int itemNo = int.Parse (argumentArr [0]);
		string itemType = argumentArr [1];
		commentCler ();
		baseCharaLargeNo ();
		bHeroineFlg = false;
		zmObjAllNoneActive ();
		goCharaAll.SetActive (true);
		goFirstFloor.SetActive (false);
		goSecondfloor.SetActive (false);
		goFiestRoomOnUnder.SetActive (false);
		goUnderGroundfloor.SetActive (false);

		if (bIsZoom) {
			charTextReset ();	
		}
		commentClerStage ();
		baseZoomStartClick (itemType, itemNo);
		switch (itemType) {
		case "Aube":
			// An item already picked up is shown with the second background and no collider, so it
			// can't be taken twice.
			if (bAubeGetFlg) {
				goZmBg2.SetActive (true);
				goZmAube.GetComponent<BoxCollider> ().enabled = false;
			}
			goZmAube.SetActive (true);
			if (bAubeLungsFlg) {
				goStage8_fukidashi8.SetActive (true);
			} else {
				goStage8_fukidashi2.SetActive (true);
			}
			goText2.SetActive (true);
			faceChange (1);
			break;
		case "Bar":
			if (bBarGetFlg) {
				goZmBg2.SetActive (true);
				goZmBar.GetComponent<BoxCollider> ().enabled = false;
			}
			goZmBar.SetActive (true);
			goStage6_fukidashi2.SetActive (true);
			goText2.SetActive (true);
			faceChange (1);
			break;
		case "BlackG":
			goZmBlackG.SetActive (true);
			// BlackG has four states. Not held and key not changed makes a tap call itemGet. Held
			// with the key unchanged makes a tap call changeKey. Held with the key changed shows
			// the done bubble, and the collider is off. The last case, key changed but not held,
			// only shows bubble 3.
			if (!bBlackGGetFlg && !bChangeKeyFlg) {
				goZmBg2.SetActive (true);
				goZmBlackGGbm.functionName = "itemGet";
				goStage8_fukidashi3.SetActive (true);
				faceChange (3);
			} else if (bBlackGGetFlg && !bChangeKeyFlg) {
				goZmBg2.SetActive (true);
				goZmBlackGGbm.functionName = "changeKey";
				goStage8_fukidashi3.SetActive (true);
				faceChange (3);
			} else if (bBlackGGetFlg && bChangeKeyFlg) {
				goZmBg2.SetActive (true);
				goZmBlackG.GetComponent<BoxCollider> ().enabled = false;
				goStage8_fukidashi5.SetActive (true);
				faceChange (1);
			} else {
				goStage8_fukidashi3.SetActive (true);
				faceChange (3);
			}
			goText2.SetActive (true);
			break;
		case "safe":
			// Only a first opening with every step done and BlackG selected spends the BlackG icon
			// and sets bOpenSafeFlg. Later openings only replay the sound and bubble. Once the
			// lungs hold the Aube, they are hidden in the safe.
			if (bBookClearFlg &&
			   bItemChoiceBlackGFlg &&
			   bChangeKeyFlg &&
			   !bAubeLungsFlg &&
			   !bOpenSafeFlg) {
				AudioManager.instance.Open.Play ();
				AudioManager.instance.Heart2.Play ();
				if (StageObj8.bLungAnimeFlg) {
					StageObj8.bLungAnimeFlg = false;
				}
				bOpenSafeFlg = true;
				costItemIcon (goIconBlackG, itemIconBlackGGbm);
				goZmSafe.SetActive (true);
				goStage8_fukidashi7.SetActive (true);
				goText2.SetActive (true);
				faceChange (1);
			} else if (bOpenSafeFlg && !bAubeLungsFlg) {
				AudioManager.instance.Open.Play ();
				if (StageObj8.bLungAnimeFlg) {
					StageObj8.bLungAnimeFlg = false;
				}
				goZmSafe.SetActive (true);
				goStage8_fukidashi7.SetActive (true);
				goText2.SetActive (true);
				faceChange (1);
			} else if (bOpenSafeFlg && bAubeLungsFlg) {
				AudioManager.instance.Open.Play ();
				goZmSafe.SetActive (true);
				goLungsInSafe.SetActive (false);
				goStage8_fukidashi10.SetActive (true);
				goText2.SetActive (true);
				faceChange (1);
			} else {
				// Without the needed progress the safe does not open: the zoom is closed and the
				// first floor is shown with the arrows hidden.
				baseZoomEndItemGet ();
				goFirstFloor.SetActive (true);
				goFooterBtnLeft.SetActive (false);
				goFooterBtnRight.SetActive (false);
			}
			break;
		}
	}

	/// <summary>
	/// Blanking functionName makes the zoomed BlackG ignore further taps once the key is changed.
	/// The icon's sprite is swapped on a static field of StageObj8.
	/// </summary>
	private void changeKey(){
		AudioManager.instance.Goki02.Play ();
		goZmBlackGKey.SetActive (true);
		bChangeKeyFlg = true;
		goZmBlackGGbm.functionName = string.Empty;
		StageObj8.uisItemIconBlackGImg.spriteName = "itemicon_goki2";
		commentClerStage ();
		goStage8_fukidashi5.SetActive (true);
		faceChange (3);
	}

	/// <summary>
	/// A zoom opened inside another zoom, used only for the bar. The zoom-out button is pointed at
	/// zoomDoubleEndClick, so the first zoom-out goes back to the outer zoom instead of closing.
	/// </summary>
	private void zoomDoubleStartClick (string[] argumentArr)
	{
		int itemNo = int.Parse (argumentArr [0]);
		string itemType = argumentArr [1];

		baseZoomStartClick (itemType, itemNo);
		switch (itemType) {
		case "Bar":
			goZmBg2.SetActive (true);
			goZmBar.SetActive (true);
			commentBaseCler ();
			goStage6_fukidashi2.SetActive (true);
			goText2.SetActive (true);
			faceChange (1);
			// itemIconGbmChange appears to set the button's slot, type and callback name.
			// zoomDoubleEndClick later sets it back to zoomEndClick.
			itemIconGbmChange (gbmFooterZmOutBtn, itemNo, itemType, "zoomDoubleEndClick");
			break;
		}
	}

	/// <summary>
	/// Closes a zoom and deselects the item that opened it, pointing its icon back at itemChoiceOn.
	/// If view 6 had no heroine shown, she is brought back. Any icon collider turned off during
	/// animations is turned back on. All floor objects are shown, with the arrows hidden again for
	/// views 7 and 8.
	/// </summary>
	private void zoomEndClick (string[] argumentArr)
	{
		int itemNo = int.Parse (argumentArr [0]);
		string itemType = argumentArr [1];

		baseZoomEndClick (itemType, itemNo);
		zmObjAllNoneActive ();
		commentCler ();
		charTextReset ();
		if (panelViewNumber == 6 && !bHeroineFlg) {

			largeFaceChange (1);
			bHeroineFlg = true;
		}
		switch (itemType) {
		case "Aube":
			chgItemChoiceBg (false, itemNo);
			goZmAube.SetActive (false);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			bItemChoiceAubeFlg = false;
			if (bBarGetFlg) {
				bcIconBar.enabled = true;
			}
			break;
		case "BlackG":
			chgItemChoiceBg (false, itemNo);
			goZmBlackG.SetActive (false);
			itemIconBlackGGbm.functionName = "itemChoiceOn";
			bItemChoiceBlackGFlg = false;
			break;
		case "Bar":
			chgItemChoiceBg (false, itemNo);
			goZmBar.SetActive (false);
			itemIconBarGbm.functionName = "itemChoiceOn";
			bItemChoiceBarFlg = false;
			break;
		case "safe":
			break;
		
		}
		if (bHeroineFlg) {
			commentCler ();
			baseCharaLargeNo ();
			largeFaceChange (1);
		}
		if (!goIconAube0.GetComponent<BoxCollider> ().enabled) {
			goIconAube0.GetComponent<BoxCollider> ().enabled = true;
		}
		if (!goIconBar.GetComponent<BoxCollider> ().enabled) {
			goIconBar.GetComponent<BoxCollider> ().enabled = true;
		}
		if (!goIconBlackG.GetComponent<BoxCollider> ().enabled) {
			goIconBlackG.GetComponent<BoxCollider> ().enabled = true;
		}
		goFirstFloor.SetActive (true);
		goSecondfloor.SetActive (true);
		goFiestRoomOnUnder.SetActive (true);
		goUnderGroundfloor.SetActive (true);
		if (panelViewNumber == 7 || panelViewNumber == 8) {
			goFooterBtnLeft.SetActive (false);
			goFooterBtnRight.SetActive (false);
		}
	}

	/// <summary>
	/// Goes back from the inner bar zoom to the outer storage zoom. The scene bar comes back only
	/// if it was not picked up, and the zoom-out button is rewired to close the zoom fully.
	/// </summary>
	private void zoomDoubleEndClick (string[] argumentArr)
	{
		int itemNo = int.Parse (argumentArr [0]);
		string itemType = argumentArr [1];
		goZmBg2.SetActive (false);
		commentClerStage ();

		switch (itemType) {
		case "Bar":
			if (bBarGetFlg) {
				goBar.SetActive (false);
			} else {
				goBar.SetActive (true);
			}
			goZmBar.SetActive (false);
			goZmMonooki.SetActive (true);
			goBg2_fukidashi2.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			itemIconGbmChange (gbmFooterZmOutBtn, itemNo, itemType, "zoomEndClick");
			break;
		}
	}

	/// <summary>
	/// A "Photo" always goes in slot 0, and other items take the slot from itemGetNo. That slot
	/// sets both the icon position and the icon's button argument.
	/// </summary>
	private void itemGet (string itemType)
	{
		AudioManager.instance.Item.Play ();
		int itemGetNoValue;
		if (itemType == "Photo") {
			itemGetNoValue = 0;
		} else {
			itemGetNoValue = itemGetNo ();
		}

		if (panelViewNumber == 6 && !bHeroineFlg) {
			largeFaceChange (1);
			bHeroineFlg = true;
		}
		switch (itemType) {
		case "Aube":
			baseZoomEndItemGet ();
			commentCler ();
			bAubeGetFlg = true;
			goAube.SetActive (false);
			goIconAube0.SetActive (true);
			itemIconPosition (goIconAube0, itemGetNoValue);
			itemIconGbmChange (itemIconAube0Gbm, itemGetNoValue, itemType, "itemChoiceOn");
			goAube.SetActive (false);
			goZmAube.SetActive (false);
			break;
		// The bar is taken from the inner zoom, so the view stays zoomed on the storage bubble.
		// The zoom-out button is pointed at zoomEndClick so one tap closes it, and the arrows stay
		// hidden.
		case "Bar":
			commentCler ();
			bBarGetFlg = true;
			goBar.SetActive (false);
			goZmBar.SetActive (false);
			goIconBar.SetActive (true);
			itemIconGbmChange (itemIconBarGbm, itemGetNoValue, itemType, "itemChoiceOn");
			itemIconPosition (goIconBar, itemGetNoValue);
			goZmBg2.SetActive (false);
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			commentClerStage ();
			goBg2_fukidashi2.SetActive (true);
			goText1.SetActive (true);
			faceChange (1);
			goFooterBtnLeft.SetActive (false);
			goFooterBtnRight.SetActive (false);
			break;
		case "BlackG":
			baseZoomEndItemGet ();
			commentCler ();
			bBlackGGetFlg = true;
			goBlackG.SetActive (false);
			goZmBlackG.SetActive (false);
			goIconBlackG.SetActive (true);
			itemIconGbmChange (itemIconBlackGGbm, itemGetNoValue, itemType, "itemChoiceOn");
			itemIconPosition (goIconBlackG, itemGetNoValue);
			break;
		}
	}

	/// <summary>
	/// Adds this stage's zoom objects to the base reset, so any new zoom object must be hidden here
	/// too.
	/// </summary>
	private void zmObjAllNoneActive ()
	{
		baseZmObjAllNoneActive ();
		goZmAube.SetActive (false);
		goZmAube8.SetActive (false);
		goZmBar.SetActive (false);
		goZmBlackG.SetActive (false);
		goZmCabinet.SetActive (false);
		goZmSafe.SetActive (false);
	}

	/// <summary>
	/// Selects one of the three items. Other types return right after the select sound. Outside a
	/// zoom, each selected item is deselected, and the 1, 2 and 3 markers only record that
	/// something was selected before, so the other icons' backgrounds get cleared. Inside a zoom,
	/// every icon with a callback has its background cleared and is reset, and the markers stay 0.
	/// </summary>
	private void itemChoiceOn (string[] argumentArr) 
	{
		AudioManager.instance.ItemSelect.Play ();
		int itemNo = int.Parse (argumentArr [0]);
		string itemType = argumentArr [1];
		if (itemType != "Aube" && itemType != "Bar" && itemType != "BlackG") {
			return;
		}
		int aube0ItemChoiceFlg = 0;
		int barItemChoiceFlg = 0;
		int blackGItemChoiceFlg = 0;
		if (!bIsZoom) {
			if (bItemChoiceAubeFlg) {
				aube0ItemChoiceFlg = 1;
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceBarFlg) {
				barItemChoiceFlg = 2;
				bItemChoiceBarFlg = false;
				itemIconBarGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceBlackGFlg) {
				blackGItemChoiceFlg = 3;
				bItemChoiceBlackGFlg = false;
				itemIconBlackGGbm.functionName = "itemChoiceOn";
			}
		} else {
			if (itemIconAube0Gbm.functionName != string.Empty) {
				chgItemChoiceBg (false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
			}
			if (itemIconBarGbm.functionName != string.Empty) {
				chgItemChoiceBg (false, itemIconBarGbm.intArgument);
				itemIconBarGbm.functionName = "itemChoiceOn";
				bItemChoiceBarFlg = false;
			}
			if (itemIconBlackGGbm.functionName != string.Empty) {
				chgItemChoiceBg (false, itemIconBlackGGbm.intArgument);
				itemIconBlackGGbm.functionName = "itemChoiceOn";
				bItemChoiceBlackGFlg = false;
			}
		}
		if (aube0ItemChoiceFlg != 0 || barItemChoiceFlg != 0 || blackGItemChoiceFlg != 0) {
			ofItemIconChoiceOtherBg (itemNo);
		}
		// The tapped icon is highlighted and rewired to zoomStartClick, so a second tap opens its
		// zoom. For example, with Bar selected, tapping Aube outside a zoom sets barItemChoiceFlg
		// to 2, clears Bar, clears the other backgrounds and highlights the Aube slot.
		chgItemChoiceBg (true, itemNo);
		switch (itemType) {
		case "Aube":
			itemIconGbmChange (itemIconAube0Gbm, itemNo, itemType, "zoomStartClick");
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if (bIsZoom) {
				itemIconGbmChange (itemIconAube0Gbm, itemNo, itemType, "zoomStartClick");
				itemIconAube0Gbm.arrFlg = true;
			}
			break;
		case "Bar":
			itemIconGbmChange (itemIconBarGbm, itemNo, itemType, "zoomStartClick");
			itemIconBarGbm.arrFlg = true;
			bItemChoiceBarFlg = true;
			if (bIsZoom) {
				itemIconGbmChange (itemIconBarGbm, itemNo, itemType, "zoomStartClick");
				itemIconBarGbm.arrFlg = true;
			}
			break;
		case "BlackG":
			itemIconGbmChange (itemIconBlackGGbm, itemNo, itemType, "zoomStartClick");
			itemIconBlackGGbm.arrFlg = true;
			bItemChoiceBlackGFlg = true;
			if (bIsZoom) {
				itemIconGbmChange (itemIconBlackGGbm, itemNo, itemType, "zoomStartClick");
				itemIconBlackGGbm.arrFlg = true;
			}
			break;
		}
	}

	/// <summary>
	/// Clearing the stage is left fully to the base class.
	/// </summary>
	private void clearClick ()
	{
		baseClearClick ();
	}
}
