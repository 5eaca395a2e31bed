/*
 * Runs one escape-room stage. Button components call its private handlers by name, and the
 * handlers turn scene objects, speech bubbles, face sprites and item icons on and off. They read
 * and set progress flags inherited from StageObj9. Progress passes through a chain of gates: the
 * heroine event lets the bar break the floor, four coin turns remove the cover, the third shovel
 * dig sets bSoilFlg, touching the spine with the Aube sets bAubeSpineFlg, and using the Aube at
 * the hole starts the escape. Item icons switch between selecting and zooming by rewriting their
 * GameButtonManager functionName strings, and several coroutines are started by name string, so
 * renaming a handler or coroutine here breaks those links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Derives from StageObj9, which supplies the shared flags, scene objects and base helpers that
/// every method here relies on. Awake and Update are private, so Unity reaches them by name.
/// </summary>
public class Stage9 : StageObj9
{

	private void Awake()
	{
		// objAwake from the base class does the shared setup before this object's first Update.
		objAwake();
	}

	private void Update()
	{
		baseUpdate();
		// fBlinkTime accumulates seconds. Once it passes fClearBlinkTime a blink cycle starts, and
		// WaitForIt zeroes fBlinkTime before its first yield, so one cycle starts per crossing
		// rather than one every frame.
		fBlinkTime += Time.deltaTime;
		if (fClearBlinkTime < fBlinkTime)
		{
			StartCoroutine(WaitForIt());
		}
	}

	private IEnumerator WaitForIt()
	{
		// This assignment runs synchronously inside StartCoroutine, before Update returns, which
		// is what stops the next frame from starting another copy.
		fBlinkTime = 0f;
		if (goFace1.activeInHierarchy)
		{
			uisaFace1.enabled = false;
		}
		if (goFaceLarge1.activeInHierarchy)
		{
			uisaFaceLarge1.enabled = false;
		}
		uisaFace1.Reset();
		uisaFaceLarge1.Reset();
		// The pause before the next blink is random, between 5 and 15 seconds. Blink checks which
		// faces are active when it runs, not which were active here, so that later state decides
		// which animations resume.
		yield return new WaitForSeconds(UnityEngine.Random.Range(5f, 15f));
		Blink();
	}

	private void Blink()
	{
		if (goFace1.activeInHierarchy)
		{
			uisaFace1.enabled = true;
		}
		if (goFaceLarge1.activeInHierarchy)
		{
			uisaFaceLarge1.enabled = true;
		}
	}

	/// <summary>
	/// Hides every bubble this stage can show, including bubbles borrowed from stages 1, 2, 4, 6
	/// and 7. A bubble added to the stage needs a line here before the clears in this class will
	/// hide it.
	/// </summary>
	private void commentClerStage()
	{
		goStage9_fukidashi1.SetActive(false);
		goStage9_fukidashi2.SetActive(false);
		goStage9_fukidashi3.SetActive(false);
		goStage9_fukidashi4.SetActive(false);
		goStage9_fukidashi5.SetActive(false);
		goStage9_fukidashi6.SetActive(false);
		goStage9_fukidashi7.SetActive(false);
		goStage9_fukidashi8.SetActive(false);
		goStage9_fukidashi9.SetActive(false);
		goStage9_fukidashi10.SetActive(false);
		goStage9_fukidashi11.SetActive(false);
		goStage9_fukidashi12.SetActive(false);
		goStage9_fukidashi13.SetActive(false);
		goStage9_fukidashi14.SetActive(false);
		goStage9_fukidashi15.SetActive(false);
		goStage9_fukidashi16.SetActive(false);
		goStage9_fukidashi17.SetActive(false);
		goStage9_fukidashi18.SetActive(false);
		goStage1_fukidashi1.SetActive(false);
		goStage1_fukidashi2.SetActive(false);
		goStage1_fukidashi4.SetActive(false);
		goStage2_fukidashi11.SetActive(false);
		goStage2_fukidashi12.SetActive(false);
		goStage6_fukidashi2.SetActive(false);
		goStage7_fukidashi1.SetActive(false);
		goStage4_fukidashi4.SetActive(false);
	}

	private void commentCler()
	{
		// Clears the base and stage bubbles, then turns the large character's collider back on.
		// The heroine's third comment turns that collider off, so tapping her bubble, which is
		// rewired to call this method, is the way back.
		commentBaseCler();
		commentClerStage();
		goCharaLarge.GetComponent<BoxCollider>().enabled = true;
		// Faces 2 to 5 are temporary expressions, and any of them falls back to face 1. On panel 8
		// before the heroine event, the next check sets face 0 instead, overriding this one.
		if (goFaceLarge2.activeInHierarchy || goFaceLarge3.activeInHierarchy || goFaceLarge4.activeInHierarchy || goFaceLarge5.activeInHierarchy)
		{
			largeFaceChange(1);
		}
		if (panelViewNumber == 8 && !bHeroineEventFlg)
		{
			largeFaceChange(0);
		}
		// Panels 7 and 8 hide the left and right footer arrows and show their floor object. Every
		// other panel gets the arrows back.
		if (panelViewNumber == 7 || panelViewNumber == 8)
		{
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
			if (panelViewNumber == 7)
			{
				goFirstFloor.SetActive(true);
			}
			else
			{
				goFiestRoomOnUnder.SetActive(true);
			}
		}
		else
		{
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		}
	}

	private void footerViewChangeClick(int paramViewNumber)
	{
		// Each view change lets the base class switch panels first, then clears comments, resets
		// the large character and drops bHeroineFlg. Only views 2, 7 and 8 add objects of their
		// own. A number outside 1 to 8 gets only the base change.
		baseFooterViewChangeClick(paramViewNumber);
		if (paramViewNumber == 1)
		{
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			return;
		}
		if (paramViewNumber == 2)
		{
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			goSecondfloor.SetActive(true);
			goUnderGroundfloor.SetActive(true);
			return;
		}
		if (paramViewNumber == 3)
		{
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			return;
		}
		if (paramViewNumber == 4)
		{
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			return;
		}
		if (paramViewNumber == 5)
		{
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			return;
		}
		if (paramViewNumber == 6)
		{
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			return;
		}
		if (paramViewNumber == 7)
		{
			goFirstFloor.SetActive(true);
			commentCler();
			baseCharaLargeNo();
			bHeroineFlg = false;
			return;
		}
		if (paramViewNumber == 8)
		{
			commentCler();
			baseCharaLargeNo();
			// The small heroine sprite is shown only for her first two comments; after that, large
			// face 1 is shown instead. Only this view sets bHeroineFlg, and zoomEndClick and
			// itemGet read it to restore her face.
			if (iHeroinCommentNo < 2)
			{
				goHeroin_s9.SetActive(true);
			}
			else
			{
				largeFaceChange(1);
			}
			bHeroineFlg = true;
			goFiestRoomOnUnder.SetActive(true);
		}
	}

	private void comment(string[] argumentArr)
	{
		// argumentArr holds a number and a target name. int.Parse throws if the first entry is not
		// an integer, and the number matters only for the hole. While bCommentFlg is set, calls
		// return with no effect; this method sets the flag and never clears it.
		int commentNo = int.Parse(argumentArr[0]);
		string commentType = argumentArr[1];
		if (bCommentFlg)
		{
			return;
		}
		commentClerStage();
		if (bCommentFlg)
		{
			return;
		}
		// The sound and bCommentFlg are set only after the stage bubbles have been cleared, so a
		// rejected call leaves the screen as it was.
		AudioManager.instance.Button.Play();
		bCommentFlg = true;
		// goCharaAll is shown for every accepted target, even when no branch below shows a bubble.
		// Examples are an unknown target name or a fourth heroine tap before the event.
		goCharaAll.SetActive(true);
		switch (commentType)
		{
		case "Door":
			goBg1_fukidashi1.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
		case "Hole":
			// The hole ends the stage only when the Aube is selected, the spine has been touched,
			// and the tap comes from goTouch09. In every other case the hole just shows a bubble.
			if (bItemChoiceAubeFlg && bAubeSpineFlg)
			{
				if (commentNo == 9)
				{
					AudioManager.instance.AubeSet.Play();
					StartCoroutine("WaitForAube");
				}
				else
				{
					goStage1_fukidashi4.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
				}
			}
			else if (bItemChoiceAubeFlg)
			{
				goStage1_fukidashi4.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
			}
			else
			{
				// Without the Aube selected, bubble 1 appears; longComment can later replace it
				// with bubble 2.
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
		case "Umbrella":
			goBg1_fukidashi2.SetActive(true);
			goText1.SetActive(true);
			faceChange(1);
			break;
		case "Heroine":
			// iHeroinCommentNo only grows. Taps 1 and 2 shake the heroine with amplitudes 0.01 and
			// 0.03. Tap 2 also turns off the collider of every item icon already picked up, until
			// a later step such as zoomEndClick turns them back on.
			iHeroinCommentNo++;
			switch (iHeroinCommentNo)
			{
			case 1:
				goStage9_fukidashi2.SetActive(true);
				goText2.SetActive(true);
				iTween.ShakePosition(goHeroin_s9, iTween.Hash("y", 0.01));
				goFiestRoomOnUnder.SetActive(false);
				break;
			case 2:
				goStage9_fukidashi3.SetActive(true);
				goText2.SetActive(true);
				iTween.ShakePosition(goHeroin_s9, iTween.Hash("y", 0.03));
				goFiestRoomOnUnder.SetActive(false);
				if (bBarGetFlg)
				{
					bcIconBar.enabled = false;
				}
				if (bCoinGetFlg)
				{
					bcIconCoin.enabled = false;
				}
				if (bDriverGetFlg)
				{
					bcIconDriver.enabled = false;
				}
				if (bScopGetFlg)
				{
					bcIconScop.enabled = false;
				}
				break;
			}
			// From the third tap on, this runs only once WaitForHeroin9 has set bHeroineEventFlg.
			// Bubble 4 is rewired to call commentCler and the large character's collider goes off,
			// so that bubble is the way forward.
			if (iHeroinCommentNo >= 3 && bHeroineEventFlg)
			{
				goStage9_fukidashi4.SetActive(true);
				goStage9_fukidashi4.GetComponent<GameButtonManager>().functionName = "commentCler";
				goText2.SetActive(true);
				goCharaLarge.GetComponent<BoxCollider>().enabled = false;
				largeFaceChange(2);
			}
			break;
		}
	}

	private void heroineCommentTouch()
	{
		// Starts the heroine event; the coroutine is started by its name string.
		AudioManager.instance.Dota.Play();
		StartCoroutine("WaitForHeroin9");
	}

	private IEnumerator WaitForHeroin9()
	{
		// bHeroineEventFlg is set first; it lets floorBar break the floor and lets the heroine's
		// third comment through. Bubble 3's collider is turned off so the event cannot restart
		// during the 2 second shake and fade.
		bHeroineEventFlg = true;
		goStage9_fukidashi3.GetComponent<BoxCollider>().enabled = false;
		goStage9_fukidashi3.SetActive(true);
		iTween.ShakePosition(goHeroin_s9, iTween.Hash("y", 0.03));
		iTween.ShakePosition(goPanelView8, iTween.Hash("x", 0.03, "y", 0.03));
		StartCoroutine("AubeScreen");
		goOverRay1.SetActive(true);
		goOverRay2.SetActive(false);
		yield return new WaitForSeconds(2f);
		// After the wait, the panel gets a zero-amplitude shake. Then the Aube zoom opens with
		// bIsZoom set, the heroine is removed, and the first floor-breakage object is shown for
		// floorBar to replace later.
		iTween.ShakePosition(goPanelView8, iTween.Hash("x", 0, "y", 0));
		goOverRay1.SetActive(false);
		goOverRay2.SetActive(true);
		goPanelZoom.SetActive(true);
		bIsZoom = true;
		goZmAube.SetActive(true);
		goFiestRoomOnUnder.SetActive(false);
		goHeroin_s9.SetActive(false);
		goStage9_fukidashi3.SetActive(false);
		goStage9_fukidashi4.SetActive(true);
		largeFaceChange(3);
		goFloorBreakage1.SetActive(true);
		goFloorBreakage2.SetActive(false);
		goOverRay1.SetActive(false);
		goOverRay2.SetActive(false);
	}

	private IEnumerator WaitForAube()
	{
		// Final step, reached from the hole when the Aube is selected and the spine has been
		// touched. The footer arrows are hidden and the Aube icon goes to costItemIcon. After 2
		// seconds bubble 12 shows and setEscapeFlg(true) is called. The bar and driver colliders
		// turned off here are not restored in this method.
		if (bBarGetFlg)
		{
			bcIconBar.enabled = false;
		}
		if (bDriverGetFlg)
		{
			bcIconDriver.enabled = false;
		}
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		goAube9Comp.SetActive(true);
		costItemIcon(goIconAube0, itemIconAube0Gbm);
		iTween.ShakePosition(goPanelView1, iTween.Hash("x", 0.01));
		yield return new WaitForSeconds(2f);
		goStage9_fukidashi12.SetActive(true);
		goText2.SetActive(true);
		faceChange(1);
		setEscapeFlg(true);
	}

	private void longComment(string textype)
	{
		// Only the "stage1_fukidashi2" key does anything: it replaces the hole's bubble 1 with
		// bubble 2. Any other key is ignored.
		switch (textype)
		{
		case "stage1_fukidashi2":
			goStage1_fukidashi1.SetActive(false);
			goStage1_fukidashi2.SetActive(true);
			break;
		}
	}

	private void stage9LastScene()
	{
		// Each call advances SceneCount by one and runs that step. Step 1 plays the bad-end sound
		// and starts WaitForTap, steps 3 to 5 show bubbles 14 to 16, and step 6 calls clearClick.
		// Counts above 6 do nothing. commentCler has already hidden the stage bubbles for every
		// step.
		SceneCount++;
		commentCler();
		goOverRayText.SetActive(true);
		switch (SceneCount)
		{
		case 1:
			AudioManager.instance.BadEnd.Play();
			StartCoroutine("WaitForTap");
			return;
		case 2:
			commentClerStage();
			largeFaceChange(5);
			return;
		case 3:
			goText2.SetActive(true);
			goStage9_fukidashi14.SetActive(true);
			largeFaceChange(5);
			return;
		case 4:
			commentClerStage();
			goText2.SetActive(true);
			goStage9_fukidashi15.SetActive(true);
			largeFaceChange(5);
			return;
		case 5:
			commentClerStage();
			goText2.SetActive(true);
			goStage9_fukidashi16.SetActive(true);
			largeFaceChange(5);
			return;
		case 6:
			clearClick();
			largeFaceChange(5);
			return;
		default:
			return;
		}
	}

	private IEnumerator WaitForTap()
	{
		// Shows bubble 13 with its alpha and position tweens enabled. After 25 seconds it calls
		// stage9LastScene itself, which moves SceneCount from 1 to 2 without a tap.
		goStage9_fukidashi13.SetActive(true);
		goStage9_fukidashi13.GetComponent<TweenAlpha>().enabled = true;
		goStage9_fukidashi13.GetComponent<TweenPosition>().enabled = true;
		yield return new WaitForSeconds(25f);
		stage9LastScene();
	}

	private void floorBar()
	{
		// The floor breaks only after the heroine event and with the bar selected. Breakage object
		// 1 is swapped for object 2 and the bar icon goes to costItemIcon; in every other case
		// bubble 6 shows. The breaking path leaves the bar selection flag set.
		if (bHeroineEventFlg && bItemChoiceBarFlg)
		{
			AudioManager.instance.Bar.Play();
			costItemIcon(goIconBar, itemIconBarGbm);
			iTween.ShakePosition(goPanelView8, iTween.Hash("x", 0.03, "y", 0.03));
			goFloorBreakage1.SetActive(false);
			goFloorBreakage2.SetActive(true);
			return;
		}
		AudioManager.instance.Button.Play();
		goStage9_fukidashi6.SetActive(true);
		goText2.SetActive(true);
		faceChange(1);
	}

	private void ScrewCoin(int screwNo)
	{
		// ReleaseNo counts calls made with the coin selected, not distinct screws. A screwNo
		// outside 1 to 4 still adds to the count.
		if (bItemChoiceCoinFlg)
		{
			AudioManager.instance.Dial.Play();
			ReleaseNo++;
			switch (screwNo)
			{
			case 1:
				goScrew1.SetActive(false);
				break;
			case 2:
				goScrew2.SetActive(false);
				break;
			case 3:
				goScrew3.SetActive(false);
				break;
			case 4:
				goScrew4.SetActive(false);
				break;
			}
			commentClerStage();
			goStage9_fukidashi18.SetActive(true);
			// Only the fourth counted turn passes the coin icon to costItemIcon and starts the
			// cover fade; earlier turns just show bubble 18.
			if (ReleaseNo == 4)
			{
				AudioManager.instance.Monooto.Play();
				costItemIcon(goIconCoin, itemIconCoinGbm);
				StartCoroutine("WaitForCover");
				return;
			}
		}
		else
		{
			// With the driver selected instead of the coin, bubble 8 shows and nothing is counted.
			// With neither selected, the tap does nothing.
			if (bItemChoiceDriverFlg)
			{
				commentClerStage();
				goStage9_fukidashi8.SetActive(true);
				return;
			}
		}
	}

	private IEnumerator WaitForCover()
	{
		// During the 2.3 second cover fade, the Aube, shovel and driver icons and the zoom-out
		// button are locked. Afterwards the icons are restored only for items already owned.
		// bCoverFlg is set before the wait, so zoomStartClick's floor branch treats the cover as
		// gone while the fade is still running.
		if (bAubeGetFlg)
		{
			bcIconAube0.enabled = false;
		}
		if (bScopGetFlg)
		{
			bcIconScop.enabled = false;
		}
		if (bDriverGetFlg)
		{
			bcIconDriver.enabled = false;
		}
		goFooterZmOutBtn.SetActive(false);
		bCoverFlg = true;
		goFiestRoomOnUnder.SetActive(false);
		goCover.GetComponent<TweenAlpha>().enabled = true;
		yield return new WaitForSeconds(2.3f);
		goCover.SetActive(false);
		commentClerStage();
		goStage9_fukidashi9.SetActive(true);
		if (bAubeGetFlg)
		{
			bcIconAube0.enabled = true;
		}
		if (bScopGetFlg)
		{
			bcIconScop.enabled = true;
		}
		if (bDriverGetFlg)
		{
			bcIconDriver.enabled = true;
		}
		goFooterZmOutBtn.SetActive(true);
	}

	private void soilScop(int digsNo)
	{
		// Digging works only with the shovel selected; otherwise the tap is ignored without any
		// bubble.
		if (bItemChoiceScopFlg)
		{
			AudioManager.instance.Scop.Play();
			StartCoroutine(WaitForScop(digsNo));
			return;
		}
	}

	private IEnumerator WaitForScop(int digsNo)
	{
		// Each dig fades one soil object for 2.3 seconds while the owned Aube, shovel and driver
		// icons are locked. A digsNo outside 1 to 3 skips the wait and unlocks them at once.
		if (bAubeGetFlg)
		{
			bcIconAube0.enabled = false;
		}
		if (bScopGetFlg)
		{
			bcIconScop.enabled = false;
		}
		if (bDriverGetFlg)
		{
			bcIconDriver.enabled = false;
		}
		switch (digsNo)
		{
		case 1:
			goSoil1.GetComponent<TweenAlpha>().enabled = true;
			yield return new WaitForSeconds(2.3f);
			goSoil1.SetActive(false);
			break;
		case 2:
			goSoil2.GetComponent<TweenAlpha>().enabled = true;
			yield return new WaitForSeconds(2.3f);
			goSoil2.SetActive(false);
			break;
		case 3:
			goSoil3.GetComponent<TweenAlpha>().enabled = true;
			yield return new WaitForSeconds(2.3f);
			goSoil3.SetActive(false);
			// Only dig 3 sets bSoilFlg, passes the shovel icon to costItemIcon and starts Heart2,
			// whether or not digs 1 and 2 have happened.
			costItemIcon(goIconScop, itemIconScopGbm);
			bSoilFlg = true;
			commentClerStage();
			goStage9_fukidashi10.SetActive(true);
			AudioManager.instance.Heart2.Play();
			break;
		}
		if (bAubeGetFlg)
		{
			bcIconAube0.enabled = true;
		}
		if (bScopGetFlg)
		{
			bcIconScop.enabled = true;
		}
		if (bDriverGetFlg)
		{
			bcIconDriver.enabled = true;
		}
	}

	private void spineTouch()
	{
		if (bItemChoiceAubeFlg)
		{
			// Heart2, started by the third dig, is stopped here; the looping zero-amplitude shake
			// targets panel 6.
			AudioManager.instance.Heart2.Stop();
			AudioManager.instance.Aube.Play();
			StartCoroutine(WaitForTime());
			// bAubeSpineFlg is what later lets the hole at goTouch09 accept the Aube. It also
			// switches the Aube zoom and floor bubbles to their later text.
			bAubeSpineFlg = true;
			iTween.ShakePosition(goPanelView6, iTween.Hash("x", 0, "looptype", iTween.LoopType.loop));
			return;
		}
	}

	private IEnumerator WaitForTime()
	{
		// Hides zoom objects and locks all five icon colliders and the three footer buttons. It
		// then opens the zoom panel with the Aube sprites switched to their stage 9 versions,
		// fades the Aube in, and turns off its collider so it cannot be picked up again.
		zmObjAllNoneActive();
		if (bAubeGetFlg)
		{
			bcIconAube0.enabled = false;
		}
		if (bBarGetFlg)
		{
			bcIconBar.enabled = false;
		}
		if (bDriverGetFlg)
		{
			bcIconDriver.enabled = false;
		}
		if (bCoinGetFlg)
		{
			bcIconCoin.enabled = false;
		}
		if (bScopGetFlg)
		{
			bcIconScop.enabled = false;
		}
		goFooterZmOutBtn.SetActive(false);
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		goPanelZoom.SetActive(true);
		uisItemIconAube0Img.spriteName = "itemicon_aube9";
		uisgoZmAubeImg.spriteName = "item_stage9_aube";
		StartCoroutine(AubeScreen());
		goZmAube.GetComponent<BoxCollider>().enabled = false;
		yield return new WaitForSeconds(2f);
		goSpineInGround.SetActive(false);
		goStage9_fukidashi11.SetActive(true);
		goStage9_fukidashi10.SetActive(false);
		goText2.SetActive(true);
		faceChange(1);
		// The zoom-out button is rewired to zoomEndClick with "Aube" and the Aube icon's own slot.
		// Leaving this zoom therefore runs the Aube branch there, and zoomEndClick turns all icon
		// colliders back on.
		goFooterZmOutBtn.SetActive(true);
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		gbmFooterZmOutBtn.strArgument = "Aube";
		gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
	}

	private IEnumerator AubeScreen()
	{
		// Starts playFlashBg by name, then fades the zoomed Aube image in by 0.004 alpha per
		// frame. That takes about 250 frames, roughly four seconds at 60 fps, so the fade length
		// follows the frame rate and not Time.deltaTime.
		StartCoroutine("playFlashBg");
		UIWidget uIWidget = goZmAubeImg.GetComponent<UIWidget>();
		// This full alpha is overwritten on the first loop pass, which sets 0.004 before the first
		// yield.
		uIWidget.color = new Color(1f, 1f, 1f, 1f);
		float Alphavalue = 0f;
		double waited = 0.0;
		goZmAube.SetActive(true);
		while (1f >= Alphavalue)
		{
			waited += Time.deltaTime;
			Alphavalue += 0.004f;
			uIWidget.color = new Color(1f, 1f, 1f, Alphavalue);
			yield return 0;
		}
	}

	private void zoomStartClick(string[] argumentArr)
	{
		// argumentArr holds an item slot and a type. Views, zoom objects and floors are cleared
		// first; then baseZoomStartClick opens the zoom and the branch for the type adds its
		// object and bubble.
		int itemNo = int.Parse(argumentArr[0]);
		string itemType = argumentArr[1];
		commentCler();
		baseCharaLargeNo();
		bHeroineFlg = false;
		zmObjAllNoneActive();
		goCharaAll.SetActive(true);
		goFirstFloor.SetActive(false);
		goSecondfloor.SetActive(false);
		goFiestRoomOnUnder.SetActive(false);
		goUnderGroundfloor.SetActive(false);
		// charTextReset runs only when a zoom was already open, that is, when moving from one zoom
		// straight to another.
		if (bIsZoom)
		{
			charTextReset();
		}
		commentClerStage();
		baseZoomStartClick(itemType, itemNo);
		if (itemType != null)
		{
			if (itemType == "Aube")
			{
				// For an item already picked up, goZmBg2 is shown and the item's collider is
				// turned off, so it cannot be collected twice; the same pattern repeats for Bar,
				// Coin, Scop and Driver.
				if (bAubeGetFlg)
				{
					goZmBg2.SetActive(true);
					goZmAube.GetComponent<BoxCollider>().enabled = false;
				}
				goZmAube.SetActive(true);
				if (bAubeSpineFlg)
				{
					goStage9_fukidashi11.SetActive(true);
				}
				else
				{
					goStage9_fukidashi5.SetActive(true);
				}
				goText2.SetActive(true);
				faceChange(1);
				return;
			}
			if (itemType == "Bar")
			{
				if (bBarGetFlg)
				{
					goZmBg2.SetActive(true);
					goZmBar.GetComponent<BoxCollider>().enabled = false;
				}
				goZmBar.SetActive(true);
				goStage6_fukidashi2.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				return;
			}
			if (itemType == "Coin")
			{
				if (bCoinGetFlg)
				{
					goZmBg2.SetActive(true);
					goZmCoin.GetComponent<BoxCollider>().enabled = false;
				}
				goZmCoin.SetActive(true);
				goStage9_fukidashi1.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				return;
			}
			if (itemType == "Scop")
			{
				if (bScopGetFlg)
				{
					goZmBg2.SetActive(true);
					goZmScop.GetComponent<BoxCollider>().enabled = false;
				}
				goZmScop.SetActive(true);
				goStage4_fukidashi4.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				return;
			}
			if (itemType == "Driver")
			{
				if (bDriverGetFlg)
				{
					goZmBg2.SetActive(true);
					goZmDriver.GetComponent<BoxCollider>().enabled = false;
				}
				goZmDriver.SetActive(true);
				goStage7_fukidashi1.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				return;
			}
			if (itemType == "RefrigeratorNumber_s9")
			{
				// Once openRefrigerator_s9 has set bIsRefrigeratorOpen, the zoom goes straight to
				// the inside; before that, the keypad is shown. The photo appears inside only
				// until bPhoto5GetFlg is set.
				if (bIsRefrigeratorOpen)
				{
					goZmRefrigeratorNumber.SetActive(false);
					goZmRefrigeraror.SetActive(true);
					if (!bPhoto5GetFlg)
					{
						goPhotoIni.SetActive(true);
					}
					else
					{
						goPhotoIni.SetActive(false);
					}
					goBg4_fukidashi3.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
					return;
				}
				goZmRefrigeratorNumber.SetActive(true);
				goBg4_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				return;
			}
			else if (itemType == "FloorBreakage")
			{
				// The bubble follows progress in the order cover, soil, spine. For example, with
				// the cover off and no digging done, bCoverFlg is true and bSoilFlg false, so
				// bubble 9 shows. Together the four conditions cover every combination.
				goUnderSpaceBase.SetActive(true);
				if (!bCoverFlg)
				{
					goStage9_fukidashi7.SetActive(true);
				}
				else if (bCoverFlg && !bSoilFlg)
				{
					goStage9_fukidashi9.SetActive(true);
				}
				else if (bCoverFlg && bSoilFlg && !bAubeSpineFlg)
				{
					goStage9_fukidashi10.SetActive(true);
				}
				else if (bCoverFlg && bSoilFlg && bAubeSpineFlg)
				{
					goStage9_fukidashi17.SetActive(true);
				}
				goText2.SetActive(true);
				faceChange(1);
				return;
			}
			else if (itemType == "Photo")
			{
				// Unlike the other types, the photo branch shows the small character and face 1
				// directly instead of calling faceChange.
				goZmPhoto.SetActive(true);
				goItem_Photo_fukidashi.SetActive(true);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				return;
			}
		}
	}

	private void zoomDoubleStartClick(string[] argumentArr)
	{
		// Opens an item zoom from inside an open zoom, such as the drawer view, without the full
		// reset zoomStartClick does. The zoom-out button is rewired to zoomDoubleEndClick, so
		// backing out returns to the container. A photo already taken opens nothing.
		int itemNo = int.Parse(argumentArr[0]);
		string itemType = argumentArr[1];
		baseZoomStartClick(itemType, itemNo);
		goFirstFloor.SetActive(false);
		goSecondfloor.SetActive(false);
		goFiestRoomOnUnder.SetActive(false);
		goUnderGroundfloor.SetActive(false);
		if (itemType != null)
		{
			if (itemType == "Bar")
			{
				goZmBg2.SetActive(true);
				goZmBar.SetActive(true);
				commentBaseCler();
				goStage6_fukidashi2.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomDoubleEndClick");
				return;
			}
			if (itemType == "Coin")
			{
				goZmBg2.SetActive(true);
				goZmCoin.SetActive(true);
				commentBaseCler();
				goStage9_fukidashi1.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomDoubleEndClick");
				return;
			}
			if (itemType == "Driver")
			{
				goZmBg2.SetActive(true);
				goZmDriver.SetActive(true);
				commentBaseCler();
				goStage7_fukidashi1.SetActive(true);
				goText2.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomDoubleEndClick");
				return;
			}
			if (itemType == "Photo")
			{
				if (!bPhoto5GetFlg)
				{
					goZmBg2.SetActive(true);
					goZmPhoto.SetActive(true);
					goBg4_fukidashi3.SetActive(false);
					goItem_Photo_fukidashi.SetActive(true);
					goText1.SetActive(true);
					faceChange(1);
					itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomDoubleEndClick");
					return;
				}
				return;
			}
		}
	}

	private void zoomEndClick(string[] argumentArr)
	{
		// Closes any zoom: the base close runs, zoom objects are hidden, and comments and
		// character text are cleared. On panel 8 after the heroine event, her face is restored and
		// bHeroineFlg is set.
		int itemNo = int.Parse(argumentArr[0]);
		string itemType = argumentArr[1];
		baseZoomEndClick(itemType, itemNo);
		zmObjAllNoneActive();
		commentCler();
		charTextReset();
		if (panelViewNumber == 8 && !bHeroineFlg && bHeroineEventFlg)
		{
			largeFaceChange(1);
			bHeroineFlg = true;
		}
		if (itemType != null)
		{
			if (itemType == "Aube")
			{
				// The icon highlight is cleared, the button goes back to itemChoiceOn and the
				// selection flag drops, so the next tap on the icon selects the item instead of
				// zooming.
				chgItemChoiceBg(false, itemNo);
				goZmAube.SetActive(false);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
				if (bBarGetFlg)
				{
					bcIconBar.enabled = true;
				}
			}
			else if (itemType == "Coin")
			{
				chgItemChoiceBg(false, itemNo);
				goZmCoin.SetActive(false);
				itemIconCoinGbm.functionName = "itemChoiceOn";
				bItemChoiceCoinFlg = false;
			}
			else if (itemType == "Bar")
			{
				chgItemChoiceBg(false, itemNo);
				goZmBar.SetActive(false);
				itemIconBarGbm.functionName = "itemChoiceOn";
				bItemChoiceBarFlg = false;
			}
			else if (itemType == "Scop")
			{
				chgItemChoiceBg(false, itemNo);
				goZmScop.SetActive(false);
				itemIconScopGbm.functionName = "itemChoiceOn";
				bItemChoiceScopFlg = false;
			}
			else if (itemType == "Driver")
			{
				chgItemChoiceBg(false, itemNo);
				goZmDriver.SetActive(false);
				itemIconDriverGbm.functionName = "itemChoiceOn";
				bItemChoiceDriverFlg = false;
			}
		}
		if (bHeroineFlg)
		{
			commentCler();
			baseCharaLargeNo();
			largeFaceChange(1);
		}
		// All five icon colliders are turned back on here, whatever turned them off, including the
		// locks from the heroine's second comment and from WaitForTime.
		if (!bcIconAube0.enabled)
		{
			bcIconAube0.enabled = true;
		}
		if (!bcIconBar.enabled)
		{
			bcIconBar.enabled = true;
		}
		if (!bcIconCoin.enabled)
		{
			bcIconCoin.enabled = true;
		}
		if (!bcIconDriver.enabled)
		{
			bcIconDriver.enabled = true;
		}
		if (!bcIconScop.enabled)
		{
			bcIconScop.enabled = true;
		}
		// All floor objects are shown again, and panels 7 and 8 hide the footer arrows, the same
		// as commentCler does for those panels.
		goFirstFloor.SetActive(true);
		goSecondfloor.SetActive(true);
		goFiestRoomOnUnder.SetActive(true);
		goUnderGroundfloor.SetActive(true);
		if (panelViewNumber == 7 || panelViewNumber == 8)
		{
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		}
	}

	private void zoomDoubleEndClick(string[] argumentArr)
	{
		// Steps back from an item zoom to its container view. The item stays in the container only
		// if it has not been picked up, and the zoom-out button is pointed back at zoomEndClick so
		// the next back tap closes the zoom. Coin and driver share the drawer view and its bubble.
		int itemNo = int.Parse(argumentArr[0]);
		string itemType = argumentArr[1];
		goZmBg2.SetActive(false);
		commentClerStage();
		if (itemType != null)
		{
			if (itemType == "Bar")
			{
				if (bBarGetFlg)
				{
					goBar.SetActive(false);
				}
				else
				{
					goBar.SetActive(true);
				}
				goZmBar.SetActive(false);
				goZmMonooki.SetActive(true);
				goBg2_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomEndClick");
				return;
			}
			if (itemType == "Coin")
			{
				if (bCoinGetFlg)
				{
					goCoinInDrawer.SetActive(false);
				}
				else
				{
					goCoinInDrawer.SetActive(true);
				}
				goZmCoin.SetActive(false);
				goZmDrawer.SetActive(true);
				goBg7_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomEndClick");
				return;
			}
			if (itemType == "Driver")
			{
				if (bDriverGetFlg)
				{
					goDriverInDrawer.SetActive(false);
				}
				else
				{
					goDriverInDrawer.SetActive(true);
				}
				goZmDriver.SetActive(false);
				goZmDrawer.SetActive(true);
				goBg7_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				itemIconGbmChange(gbmFooterZmOutBtn, itemNo, itemType, "zoomEndClick");
				return;
			}
			if (itemType == "Photo")
			{
				goZmPhoto.SetActive(false);
				goBg4_fukidashi3.SetActive(true);
				goItem_Photo_fukidashi.SetActive(false);
				goText1.SetActive(true);
				goCharaSmall.SetActive(true);
				goFace1.SetActive(true);
				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				return;
			}
		}
	}

	private void itemGet(string itemType)
	{
		AudioManager.instance.Item.Play();
		int itemGetNo;
		// The photo always takes slot 0, while other items take the next slot from
		// this.itemGetNo(). The local variable with the same name hides that method, hence the
		// explicit this.
		if (itemType == "Photo")
		{
			itemGetNo = 0;
		}
		else
		{
			itemGetNo = this.itemGetNo();
		}
		// The first pickup on panel 8 restores the heroine face and sets bHeroineFlg.
		if (panelViewNumber == 8 && !bHeroineFlg)
		{
			largeFaceChange(1);
			bHeroineFlg = true;
		}
		if (itemType != null)
		{
			if (itemType == "Aube")
			{
				// The Aube is taken from a single zoom, so baseZoomEndItemGet closes it. The
				// colliders of owned icons are then turned back on, undoing the lock from the
				// heroine's second comment.
				baseZoomEndItemGet();
				commentCler();
				bAubeGetFlg = true;
				goIconAube0.SetActive(true);
				itemIconPosition(goIconAube0, itemGetNo);
				itemIconGbmChange(itemIconAube0Gbm, itemGetNo, itemType, "itemChoiceOn");
				goZmAube.SetActive(false);
				if (bBarGetFlg)
				{
					bcIconBar.enabled = true;
				}
				if (bCoinGetFlg)
				{
					bcIconCoin.enabled = true;
				}
				if (bDriverGetFlg)
				{
					bcIconDriver.enabled = true;
				}
				if (bScopGetFlg)
				{
					bcIconScop.enabled = true;
				}
			}
			else if (itemType == "Bar")
			{
				// Bar, coin and driver are taken from a nested zoom, so this returns to the
				// container view instead of closing it: goZmBg2 is hidden, zoom-out is rewired to
				// zoomEndClick, the container bubble shows and the footer arrows are hidden.
				commentCler();
				bBarGetFlg = true;
				goBar.SetActive(false);
				goZmBar.SetActive(false);
				goIconBar.SetActive(true);
				itemIconGbmChange(itemIconBarGbm, itemGetNo, itemType, "itemChoiceOn");
				itemIconPosition(goIconBar, itemGetNo);
				goZmBg2.SetActive(false);
				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				commentClerStage();
				goBg2_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
			}
			else if (itemType == "Coin")
			{
				commentCler();
				bCoinGetFlg = true;
				goCoinInDrawer.SetActive(false);
				goZmCoin.SetActive(false);
				goIconCoin.SetActive(true);
				itemIconGbmChange(itemIconCoinGbm, itemGetNo, itemType, "itemChoiceOn");
				itemIconPosition(goIconCoin, itemGetNo);
				goZmBg2.SetActive(false);
				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				commentClerStage();
				goBg7_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				goFirstFloor.SetActive(false);
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
			}
			else if (itemType == "Driver")
			{
				commentCler();
				bDriverGetFlg = true;
				goDriverInDrawer.SetActive(false);
				goZmDriver.SetActive(false);
				goIconDriver.SetActive(true);
				itemIconGbmChange(itemIconDriverGbm, itemGetNo, itemType, "itemChoiceOn");
				itemIconPosition(goIconDriver, itemGetNo);
				goZmBg2.SetActive(false);
				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				commentClerStage();
				goBg7_fukidashi2.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				goFirstFloor.SetActive(false);
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
			}
			else if (itemType == "Scop")
			{
				baseZoomEndItemGet();
				commentCler();
				bScopGetFlg = true;
				goScop.SetActive(false);
				goZmScop.SetActive(false);
				goIconScop.SetActive(true);
				itemIconGbmChange(itemIconScopGbm, itemGetNo, itemType, "itemChoiceOn");
				itemIconPosition(goIconScop, itemGetNo);
			}
			else if (itemType == "Photo")
			{
				AudioManager.instance.Photo.Play();
				// PlayerPrefs keeps the photo under "photoGetNo5" beyond this stage run, and
				// bPhoto5GetFlg keeps it from showing again in the refrigerator.
				PlayerPrefs.SetInt("photoGetNo5", 1);
				goIconPhoto.SetActive(true);
				goPhotoIni.SetActive(false);
				goZmBg2.SetActive(false);
				goZmPhoto.SetActive(false);
				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				goItem_Photo_fukidashi.SetActive(false);
				goBg4_fukidashi3.SetActive(true);
				goItem_Photo_fukidashi.SetActive(false);
				goText1.SetActive(true);
				faceChange(1);
				bPhoto5GetFlg = true;
			}
		}
	}

	private void zmObjAllNoneActive()
	{
		// Adds this stage's zoom objects to the base hide; zoomStartClick, WaitForTime and
		// zoomEndClick call it before building a new zoom state.
		baseZmObjAllNoneActive();
		goZmAube.SetActive(false);
		goZmAube9.SetActive(false);
		goZmBar.SetActive(false);
		goZmCoin.SetActive(false);
		goZmDriver.SetActive(false);
		goZmScop.SetActive(false);
		goZmCabinet.SetActive(false);
		goUnderSpaceBase.SetActive(false);
	}

	private void itemChoiceOn(string[] argumentArr)
	{
		// Selects one of five items; any other type plays the select sound and returns. The
		// previous selection is cleared first, then the chosen slot is highlighted and its button
		// is rewired to zoomStartClick, so a second tap on the same icon opens its zoom.
		AudioManager.instance.ItemSelect.Play();
		int itemNo = int.Parse(argumentArr[0]);
		string itemType = argumentArr[1];
		if (itemType != "Aube" && itemType != "Bar" && itemType != "Coin" && itemType != "Scop" && itemType != "Driver")
		{
			return;
		}
		// choiceNo only records whether something was selected outside a zoom. For example, with
		// the bar selected and the coin tapped, it becomes 2, so ofItemIconChoiceOtherBg runs for
		// the coin's slot before the coin is highlighted.
		int choiceNo = 0;
		if (!bIsZoom)
		{
			if (bItemChoiceAubeFlg)
			{
				choiceNo = 1;
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceBarFlg)
			{
				choiceNo = 2;
				bItemChoiceBarFlg = false;
				itemIconBarGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceCoinFlg)
			{
				choiceNo = 3;
				bItemChoiceCoinFlg = false;
				itemIconCoinGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceScopFlg)
			{
				choiceNo = 4;
				bItemChoiceScopFlg = false;
				itemIconScopGbm.functionName = "itemChoiceOn";
			}
			if (bItemChoiceDriverFlg)
			{
				choiceNo = 5;
				bItemChoiceDriverFlg = false;
				itemIconDriverGbm.functionName = "itemChoiceOn";
			}
		}
		else
		{
			// Inside a zoom, each icon with a non-empty functionName is cleared using its own
			// slot. choiceNo stays 0 on this path, so ofItemIconChoiceOtherBg is not called.
			if (itemIconAube0Gbm.functionName != string.Empty)
			{
				chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				bItemChoiceAubeFlg = false;
			}
			if (itemIconBarGbm.functionName != string.Empty)
			{
				chgItemChoiceBg(false, itemIconBarGbm.intArgument);
				itemIconBarGbm.functionName = "itemChoiceOn";
				bItemChoiceBarFlg = false;
			}
			if (itemIconCoinGbm.functionName != string.Empty)
			{
				chgItemChoiceBg(false, itemIconCoinGbm.intArgument);
				itemIconCoinGbm.functionName = "itemChoiceOn";
				bItemChoiceCoinFlg = false;
			}
			if (itemIconScopGbm.functionName != string.Empty)
			{
				chgItemChoiceBg(false, itemIconScopGbm.intArgument);
				itemIconScopGbm.functionName = "itemChoiceOn";
				bItemChoiceScopFlg = false;
			}
			if (itemIconDriverGbm.functionName != string.Empty)
			{
				chgItemChoiceBg(false, itemIconDriverGbm.intArgument);
				itemIconDriverGbm.functionName = "itemChoiceOn";
				bItemChoiceDriverFlg = false;
			}
		}
		if (choiceNo != 0)
		{
			ofItemIconChoiceOtherBg(itemNo);
		}
		chgItemChoiceBg(true, itemNo);
		switch (itemType)
		{
		case "Aube":
			itemIconGbmChange(itemIconAube0Gbm, itemNo, itemType, "zoomStartClick");
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if (bIsZoom)
			{
				itemIconGbmChange(itemIconAube0Gbm, itemNo, itemType, "zoomStartClick");
				itemIconAube0Gbm.arrFlg = true;
			}
			break;
		case "Bar":
			itemIconGbmChange(itemIconBarGbm, itemNo, itemType, "zoomStartClick");
			itemIconBarGbm.arrFlg = true;
			bItemChoiceBarFlg = true;
			if (bIsZoom)
			{
				itemIconGbmChange(itemIconBarGbm, itemNo, itemType, "zoomStartClick");
				itemIconBarGbm.arrFlg = true;
			}
			break;
		case "Coin":
			itemIconGbmChange(itemIconCoinGbm, itemNo, itemType, "zoomStartClick");
			itemIconCoinGbm.arrFlg = true;
			bItemChoiceCoinFlg = true;
			if (bIsZoom)
			{
				itemIconGbmChange(itemIconCoinGbm, itemNo, itemType, "zoomStartClick");
				itemIconCoinGbm.arrFlg = true;
			}
			break;
		case "Scop":
			itemIconGbmChange(itemIconScopGbm, itemNo, itemType, "zoomStartClick");
			itemIconScopGbm.arrFlg = true;
			bItemChoiceScopFlg = true;
			if (bIsZoom)
			{
				itemIconGbmChange(itemIconScopGbm, itemNo, itemType, "zoomStartClick");
				itemIconScopGbm.arrFlg = true;
			}
			break;
		case "Driver":
			itemIconGbmChange(itemIconDriverGbm, itemNo, itemType, "zoomStartClick");
			itemIconDriverGbm.arrFlg = true;
			bItemChoiceDriverFlg = true;
			if (bIsZoom)
			{
				itemIconGbmChange(itemIconDriverGbm, itemNo, itemType, "zoomStartClick");
				itemIconDriverGbm.arrFlg = true;
			}
			break;
		}
	}

	private void clearClick()
	{
		// Clearing the stage is left entirely to the base class; stage9LastScene calls this at its
		// sixth step.
		baseClearClick();
	}

	protected void openRefrigerator_s9()
	{
		// Runs after every dial change. The door opens only when all four dials match the
		// combination checked here and PlayerPrefs "SkullLight" is 1. GetInt returns 0 for a
		// missing key, so without that key set the door stays shut.
		if (iLockPanelInput1 == 3 && iLockPanelInput2 == 1 && iLockPanelInput3 == 0 && iLockPanelInput4 == 5)
		{
			if (PlayerPrefs.GetInt("SkullLight") == 1)
			{
				AudioManager.instance.Open.Play();
				if (!bPhoto5GetFlg)
				{
					goPhotoIni.SetActive(true);
				}
				charTextReset();
				goZmRefrigeratorNumber.SetActive(false);
				goZmRefrigeraror.SetActive(true);
				// bIsRefrigeratorOpen makes later zooms on the refrigerator show the inside
				// directly.
				bIsRefrigeratorOpen = true;
				goBg4_fukidashi3.SetActive(true);
				goText1.SetActive(true);
				faceChange(1);
				return;
			}
			return;
		}
	}

	protected void inputLockPanel(string[] argumentArr)
	{
		AudioManager.instance.Dial.Play();
		// argumentArr holds a dial number from 1 to 4 and "up" or "down". Each step wraps within 0
		// to iLockPanelMaxNum; if that maximum is 9, up on 9 gives 0 and down on 0 gives 9. Any
		// other dial number or direction plays the dial sound but changes nothing.
		int lockPanelNo = int.Parse(argumentArr[0]);
		string strUpDown = argumentArr[1];
		if (strUpDown == "up")
		{
			switch (lockPanelNo)
			{
			case 1:
				if (iLockPanelInput1 >= iLockPanelMaxNum)
				{
					iLockPanelInput1 = 0;
				}
				else
				{
					iLockPanelInput1++;
				}
				// Only the changed dial's sprite is rewritten, using "number" plus the digit, such
				// as "number0"; then the whole combination is checked again.
				uisgoZmLockDisp1.spriteName = "number" + iLockPanelInput1.ToString();
				openRefrigerator_s9();
				return;
			case 2:
				if (iLockPanelInput2 >= iLockPanelMaxNum)
				{
					iLockPanelInput2 = 0;
				}
				else
				{
					iLockPanelInput2++;
				}
				uisgoZmLockDisp2.spriteName = "number" + iLockPanelInput2.ToString();
				openRefrigerator_s9();
				return;
			case 3:
				if (iLockPanelInput3 >= iLockPanelMaxNum)
				{
					iLockPanelInput3 = 0;
				}
				else
				{
					iLockPanelInput3++;
				}
				uisgoZmLockDisp3.spriteName = "number" + iLockPanelInput3.ToString();
				openRefrigerator_s9();
				return;
			case 4:
				if (iLockPanelInput4 >= iLockPanelMaxNum)
				{
					iLockPanelInput4 = 0;
				}
				else
				{
					iLockPanelInput4++;
				}
				uisgoZmLockDisp4.spriteName = "number" + iLockPanelInput4.ToString();
				openRefrigerator_s9();
				return;
			default:
				return;
			}
		}
		else if (strUpDown == "down")
		{
			switch (lockPanelNo)
			{
			case 1:
				if (iLockPanelInput1 <= 0)
				{
					iLockPanelInput1 = iLockPanelMaxNum;
				}
				else
				{
					iLockPanelInput1--;
				}
				uisgoZmLockDisp1.spriteName = "number" + iLockPanelInput1.ToString();
				openRefrigerator_s9();
				return;
			case 2:
				if (iLockPanelInput2 <= 0)
				{
					iLockPanelInput2 = iLockPanelMaxNum;
				}
				else
				{
					iLockPanelInput2--;
				}
				uisgoZmLockDisp2.spriteName = "number" + iLockPanelInput2.ToString();
				openRefrigerator_s9();
				return;
			case 3:
				if (iLockPanelInput3 <= 0)
				{
					iLockPanelInput3 = iLockPanelMaxNum;
				}
				else
				{
					iLockPanelInput3--;
				}
				uisgoZmLockDisp3.spriteName = "number" + iLockPanelInput3.ToString();
				openRefrigerator_s9();
				return;
			case 4:
				if (iLockPanelInput4 <= 0)
				{
					iLockPanelInput4 = iLockPanelMaxNum;
				}
				else
				{
					iLockPanelInput4--;
				}
				uisgoZmLockDisp4.spriteName = "number" + iLockPanelInput4.ToString();
				openRefrigerator_s9();
				return;
			default:
				return;
			}
		}
	}
}
