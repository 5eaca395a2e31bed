/*
 * Drives the interactive logic of a Unity puzzle scene: speech bubbles, item pickup, selection and
 * zoom views, a staged door-knocking event and the orb sequence that lets the player escape. Every
 * handler works on fields and helpers inherited from StageObj5; most of them clear the visible
 * bubbles, show one, set a face and update progress flags. The flags must be set in order. The
 * sixth BathRoomDoor tap starts the hand animation, the gum then stops it, and touching the hand
 * with the orb selected sets bAubeHandFlg. After that the Hole comment numbered 5 plays
 * WaitForAube, which calls setEscapeFlg(true). Update separately runs a random face-blink timer
 * through coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Stage5 : StageObj5
{
    private void Awake()
    {
        // Setup is done by the base class, so every inherited reference must already be assigned
        // before any handler below runs.
        objAwake();
    }

    private void Update()
    {
        // The shared per-frame work runs first; the blink timer below only adds to it.
        baseUpdate();

        // fBlinkTime counts up every frame until it passes fClearBlinkTime, which starts a blink
        // cycle.
        fBlinkTime = fBlinkTime + Time.deltaTime;

        if(fClearBlinkTime < fBlinkTime)
        {
            // WaitForIt sets fBlinkTime back to zero on its first step, so the next frame does not
            // start a second coroutine right away.
            StartCoroutine(WaitForIt());
        }
    }

    /// <summary>
    /// Makes the face blink by pausing the sprite animations on both face objects, rewinding them,
    /// waiting a random 5 to 15 seconds, then turning them back on through Blink.
    /// </summary>
    private IEnumerator WaitForIt()
    {
        fBlinkTime = 0.0f;

        // Animations are only disabled on faces that are visible in the hierarchy, but both are
        // reset either way.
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

        // Random.Range with float arguments includes both ends, so the pause lasts anywhere from
        // 5.0 to 15.0 seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(5.0f, 15.0f));

        Blink();
    }

    private void Blink()
    {
        // The faces are re-enabled only if they are active at this moment, so a face hidden during
        // the wait stays disabled until a later cycle finds it active.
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
    /// 共通コメント
    /// </summary>
    private void commentClerStage()
    {
        // Hides every bubble this stage can show, including ones borrowed from stages 1, 2 and 4,
        // so that whichever one is shown next is the only one on screen.
        goStage5_fukidashi1.SetActive(false);
        goStage5_fukidashi2.SetActive(false);
        goStage5_fukidashi3.SetActive(false);
        goStage5_fukidashi4.SetActive(false);
        goStage5_fukidashi5.SetActive(false);
        goStage5_fukidashi6.SetActive(false);
        goStage5_fukidashi7.SetActive(false);
        goStage5_fukidashi8.SetActive(false);

        goStage1_fukidashi1.SetActive(false);
        goStage1_fukidashi2.SetActive(false);
        goStage1_fukidashi4.SetActive(false);

        goStage2_fukidashi11.SetActive(false);
        goStage2_fukidashi12.SetActive(false);

        goStage4_fukidashi3.SetActive(false);
    }


    /// <summary>
    /// 初期化
    /// </summary>
    private void commentCler()
    {
        commentBaseCler();
        commentClerStage();

        // Undoes the "Heroine" comment, which turns off this collider and switches to face 4, so
        // the large character can be tapped again and returns to face 1.
        goCharaLarge.GetComponent<BoxCollider>().enabled = true;
        if (goFaceLarge4.activeInHierarchy)
        {
            largeFaceChange(1);
        }
        // Brings back the footer arrows, which WaitForAube and WaitForTime hide while their timed
        // sequences run.
        goFooterBtnLeft.SetActive(true);
        goFooterBtnRight.SetActive(true);
    }

    /// <summary>
    /// btnViewChange
    /// </summary>
    void footerViewChangeClick(int paramViewNumber)
    {
        // Each branch clears comments and the large character first, then does its view-specific
        // work before baseFooterViewChangeClick switches the view. A number outside 1 to 7 goes
        // only to the base call. In view 1 the heroine is restored only until the orb has touched
        // the hand, and after that bHeroineFlg stays false.
        if (paramViewNumber == 1)
        {
            commentCler();

            baseCharaLargeNo();

            if (bAubeHandFlg)
            {
                bHeroineFlg = false;
            }
            else
            {
                largeFaceChange(1);
                bHeroineFlg = true;
            }
        }
        else if (paramViewNumber == 2)
        {
            commentCler();
            baseCharaLargeNo();
            bHeroineFlg = false;
            goSecondfloor.SetActive(true);
        }
        else if (paramViewNumber == 3)
        {
            commentCler();
            baseCharaLargeNo();
            bHeroineFlg = false;
        }
        else if (paramViewNumber == 4)
        {
            commentCler();
            baseCharaLargeNo();
            bHeroineFlg = false;
            // Views 4 and 6 silence the looping arm sound started by the sixth door tap, and view
            // 5 plays it again.
            AudioManager.instance.Arm.Stop();
        }
        else if (paramViewNumber == 5)
        {
            commentCler();
            baseCharaLargeNo();
            bHeroineFlg = false;
            // The sound resumes only after the hand animation has started (bHandAnimeFlg) and only
            // if the gum has not stopped it (bHandStopFlg).
            if (!bHandStopFlg && bHandAnimeFlg) AudioManager.instance.Arm.Play();
        }
        else if (paramViewNumber == 6)
        {
            commentCler();
            baseCharaLargeNo();
            bHeroineFlg = false;
            AudioManager.instance.Arm.Stop();
        }
        else if (paramViewNumber == 7)
        {
            commentCler();
            baseCharaLargeNo();
            bHeroineFlg = false;
        }
        baseFooterViewChangeClick(paramViewNumber);
    }

    private void comment(string[] argumentArr)
    {
        // argumentArr holds a number and a type string. int.Parse throws a FormatException if the
        // first element is not numeric.
        int commentNo = int.Parse(argumentArr[0]);
        string Type = argumentArr[1];


        // While a bubble is up, bCommentFlg stays true and further taps are ignored. Only the
        // BathRoomDoor case sets it back to false here.
        if (this.bCommentFlg) return;

        commentClerStage();

        Debug.Log("bHeroineFlg: " + bHeroineFlg);

        if (!this.bCommentFlg)
        {
            AudioManager.instance.Button.Play();
            bCommentFlg = true;
            goCharaAll.SetActive(true);

            switch (Type)
            {
                case "Door":
                    goBg1_fukidashi1.SetActive(true);
                    goText1.SetActive(true);
                    faceChange(1);
                    break;

                case "Hole":
                    // The Hole has three outcomes. With the orb selected and already charged by
                    // the hand, tap number 5 starts the escape sequence, while any other number
                    // shows the stage 1 bubble 4. With the orb selected but not charged, bubble 4
                    // also appears. With no orb selected, a door sound plays with stage 1 bubble
                    // 1.
                    if (bItemChoiceAubeFlg && bAubeHandFlg)
                    {
                        if (commentNo == 5)
                        {
                            AudioManager.instance.AubeSet.Play();
                            // The coroutine is started by its name string, so renaming WaitForAube
                            // breaks this call without a compile error.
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
                    Debug.Log("touchNo: " + touchNo);
                    // Each tap moves one step through handStamp's sequence. For example, the sixth
                    // tap makes touchNo 6, which starts the hand animation. From the seventh tap
                    // on, handStamp matches no case and nothing more happens.
                    touchNo ++;
                    handStamp(touchNo);
                    // Clearing the flag right away lets the player keep tapping the door, because
                    // no bubble is left to dismiss for stamps 1 to 5.
                    bCommentFlg = false;
                    break;

                case "Toilet":
                    goBg6_fukidashi1.SetActive(true);
                    goText1.SetActive(true);
                    faceChange(1);
                    break;

                case "Heroine":
                    goStage5_fukidashi1.SetActive(true);
                    goText2.SetActive(true);
                    largeFaceChange(4);
                    // The collider is turned off so the heroine cannot be tapped again while her
                    // bubble is up. commentCler turns it back on.
                    goCharaLarge.GetComponent<BoxCollider>().enabled = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Moves the Hole's first bubble on to its follow-up page. Any other textype string has no
    /// effect.
    /// </summary>
    private void longComment(string textype)
    {
        switch (textype)
        {
            case "stage1_fukidashi2":
                goStage1_fukidashi1.SetActive(false);
                goStage1_fukidashi2.SetActive(true);
                break;
        }
    }

    IEnumerator WaitForAube()
    {
        // The orb icon and the footer arrows are locked during the sequence, so the player cannot
        // leave the view or start another action.
        goIconUmbrella.GetComponent<BoxCollider>().enabled = false;
        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);

        // Which umbrella collider gets disabled depends on where the umbrella is. If it has been
        // picked up, its inventory icon is disabled, and otherwise the umbrella still in the scene
        // is.
        if (bUmbrellaGetFlg)
        {
            // 傘なし
            bcIconUmbrella.enabled = false;
        }
        else if(!bUmbrellaGetFlg)
        {
            // 傘あり
            goUmbrella.GetComponent<BoxCollider>().enabled = false;
        }

        goAube5Comp.SetActive(true);

        // costItemIcon is passed the orb icon and its button component, the same pairing stopHand
        // uses when it consumes the gum.
        costItemIcon(goIconAube0, itemIconAube0Gbm);

        iTween.ShakePosition(this.goPanelView1, iTween.Hash("x", 0.01));

        // The completed-orb image and the shake play for two seconds before the final bubble
        // appears and escape is enabled.
        yield return new WaitForSeconds(2.0f);

        goStage5_fukidashi8.SetActive(true);
        goText2.SetActive(true);
        faceChange(1);
        setEscapeFlg(true);
    }


    /// <summary>
    /// footerスタンプ押下ー１）
    /// </summary>
    void handStamp(int touchNo)
    {
        // Stamps 1 to 4 each show one more handprint with a light shake of panel 5. Stamp 5
        // doubles the amplitude to 0.02. Stamp 6 starts the endless event, and any other value
        // does nothing.
        switch (touchNo)
        {
            case 1:
                AudioManager.instance.Hand.Play();
                goHandStamp1.SetActive(true);
                iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0.01, "y", 0.01, "speed", 10.0f));
                break;
            case 2:
                AudioManager.instance.Hand.Play();
                goHandStamp2.SetActive(true);
                iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0.01, "y", 0.010, "speed", 10.0f));
                break;
            case 3:
                AudioManager.instance.Hand.Play();
                goHandStamp3.SetActive(true);
                iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0.01, "y", 0.010, "speed", 10.0f));
                break;
            case 4:
                AudioManager.instance.Hand.Play();
                goHandStamp4.SetActive(true);
                iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0.01, "y", 0.010, "speed", 10.0f));
                break;
            case 5:
                AudioManager.instance.Hand.Play();
                goHandStamp5.SetActive(true);
                iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0.02, "y", 0.02, "speed", 10.0f));
                break;
            case 6:
                AudioManager.instance.Hand.Play();
                AudioManager.instance.Heart2.Play();
                // The arm sound started here is the same one footerViewChangeClick stops in views
                // 4 and 6 and plays again in view 5.
                AudioManager.instance.Arm.Play();
                goGlass.SetActive(true);
                goHandAnime.SetActive(true);
                // bHandAnimeFlg records that the hand is moving. handTouch and the view 5 sound
                // logic both check it.
                bHandAnimeFlg = true;
                // The shake has no end ("looptype" loop), and it keeps going until stopHand issues
                // its own shake on panel 5.
                iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0.01, "y", 0.010, "speed", 12.0f, "looptype", iTween.LoopType.loop));
                goStage5_fukidashi4.SetActive(true);
                goText2.SetActive(true);
                faceChange(3);
                break;
        }
    }


    /// <summary>
    /// アイテムガムで手を止める
    /// </summary>
    void stopHand()
    {
        // What the gum does depends on the selected item. With the gum selected, the hand is
        // frozen and the gum is used up. With the orb selected, only a hint bubble appears and no
        // state changes. Otherwise nothing happens.
        if (bItemChoiceGumFlg)
        {
            AudioManager.instance.Hand.Stop();
            AudioManager.instance.Arm.Stop();
            AudioManager.instance.Heart2.Stop();
            AudioManager.instance.Gum.Play();
            // bHandStopFlg is the last condition handTouch needs, and it also keeps view 5 from
            // playing the arm sound again.
            bHandStopFlg = true;
            costItemIcon(goIconGum, itemIconGumGbm);
            goHandAnime.SetActive(false);
            goHandStop.SetActive(true);
            // A zero-amplitude looping shake is issued on panel 5 in place of the moving one, and
            // the next line puts the panel back at the origin so no shake offset is left.
            iTween.ShakePosition(this.goPanelView5, iTween.Hash("x", 0, "y", 0, "speed", 0.0f, "looptype", iTween.LoopType.loop));
            // The stopped hand gets its own small looping shake, so it still trembles while
            // frozen.
            iTween.ShakePosition(goHandStop, iTween.Hash("x", 0.0035, "y", 0.002, "speed", 12f, "looptype", iTween.LoopType.loop));
            goPanelView5.transform.position = Vector3.zero;
            commentClerStage();
            goStage5_fukidashi6.SetActive(true);
            goText2.SetActive(true);
            faceChange(3);
        }
        else if (bItemChoiceAubeFlg)
        {
            commentClerStage();
            goStage5_fukidashi5.SetActive(true);
            goText2.SetActive(true);
            faceChange(3);
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// 手がオーブに触れる時
    /// </summary>
    void handTouch()
    {
        // The orb can be charged only after the hand has started moving, the gum has stopped it,
        // and the orb is the selected item. A touch at any other time is ignored.
        if (bItemChoiceAubeFlg && bHandAnimeFlg && bHandStopFlg)
        {
            AudioManager.instance.Aube.Play();
            // Both inventory icons are locked while the charging sequence runs, and zoomEndClick
            // turns them back on.
            goIconAube0.GetComponent<BoxCollider>().enabled = false;
            goIconUmbrella.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(WaitForTime());
            // bAubeHandFlg unlocks the escape tap on the Hole, keeps view 1 from restoring the
            // heroine, and switches the orb's zoom bubble to number 7.
            bAubeHandFlg = true;
        }
        else
        {
            return;
        }
    }
    
    IEnumerator WaitForTime()
    {
        // Opens a zoom on the orb with its sprites changed to the stage 5 variant and fades it in.
        // After two seconds it shows a zoom-out button that leads back through zoomEndClick.
        zmObjAllNoneActive();
        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);
        goPanelZoom.SetActive(true);
        uisItemIconAube0Img.spriteName = "itemicon_aube5";
        uisgoZmAubeImg.spriteName = "item_stage5_aube";
        StartCoroutine(AubeScreen());
        // The zoomed orb cannot be tapped during this sequence, so it cannot be picked up or
        // zoomed a second time.
        goZmAube.GetComponent<BoxCollider>().enabled = false;

        yield return new WaitForSeconds(2.0f);
        goFooterZmOutBtn.SetActive(true);
        gbmFooterZmOutBtn.functionName = "zoomEndClick";
        gbmFooterZmOutBtn.strArgument = "Aube";
        // The zoom-out button gets the orb icon's inventory slot as its number, so zoomEndClick
        // clears the selection background of the right slot.
        gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;

        goHandStop.SetActive(false);
        goStage5_fukidashi7.SetActive(true);
        // Bubble 6, from stopping the hand, is swapped for bubble 7, the charged orb's comment.
        goStage5_fukidashi6.SetActive(false);

        goText2.SetActive(true);
        faceChange(1);


        gofloor05.SetActive(false);
        goFooterZmOutBtn.SetActive(true);
    }
    
    /// <summary>
    /// Fades in the zoomed orb by raising its alpha by 0.004 each frame. This takes about 250
    /// frames, around four seconds at 60 fps. The time depends on the frame rate because the step
    /// does not use Time.deltaTime.
    /// </summary>
    IEnumerator AubeScreen()
    {
        // Like WaitForAube, the flash coroutine is started by its name string.
        StartCoroutine("playFlashBg");
        UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget>();

        uiwgoAube.color = new Color(1f, 1f, 1f, 1);

        float Alphavalue = 0f;

        double waited = 0f;
        goZmAube.SetActive(true);

        while (1 >= Alphavalue)
        {
            waited = waited + Time.deltaTime;
            Alphavalue = Alphavalue + 0.004f;
            uiwgoAube.color = new Color(1f, 1f, 1f, Alphavalue);
            yield return 0;
        }
    }
    

    /// <summary>
    /// zoomBtnStart
    /// </summary>
    void zoomStartClick(string[] argumentArr)
    {
        int itemNumber = int.Parse(argumentArr[0]);
        string Type = argumentArr[1];

        commentCler();

        baseCharaLargeNo();

        bHeroineFlg = false;

        zmObjAllNoneActive();
        goCharaAll.SetActive(true);

        goFirstFloor.SetActive(false);
        goSecondfloor.SetActive(false);

        // charTextReset is called only when a zoom is already open, as the existing comment
        // explains.
        if (bIsZoom) charTextReset(); // ズームしている場合は、テキスト出ないようにする。会話止まらないバグ用

        commentClerStage();

        // The base zoom handling runs before the stage-specific objects below are shown, and it
        // receives the same type and number.
        baseZoomStartClick(Type, itemNumber);

        switch (Type)
        {
            case "Aube":
                // An item already picked up still shows its zoom, but on the second background and
                // with the collider off, so it cannot be picked up twice.
                if (bAubeGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmAube.GetComponent<BoxCollider>().enabled = false;
                }

                goZmAube.SetActive(true);

                // Before charging the orb shows bubble 3, and after charging it shows bubble 7.
                if (bAubeHandFlg)
                {
                    goStage5_fukidashi7.SetActive(true);
                }
                else
                {
                    goStage5_fukidashi3.SetActive(true);
                }

                goText2.SetActive(true);
                faceChange(1);
    
                break;

            case "Gum":
                if (bGumGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmGum.GetComponent<BoxCollider>().enabled = false;
                }

                goZmGum.SetActive(true);
                goStage5_fukidashi2.SetActive(true);
                goText2.SetActive(true);
                faceChange(1);
                break;

            case "Umbrella":
                if (bUmbrellaGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmUmbrella.GetComponent<BoxCollider>().enabled = false;
                }

                goZmUmbrella.SetActive(true);
                goStage4_fukidashi3.SetActive(true);
                goText1.SetActive(true);
                faceChange(1);

                break;

            case "Drawer":
                goZmDrawer.SetActive(true);
                // The orb inside the drawer is shown only until it has been taken, and
                // zoomDoubleStartClick opens it as a second zoom level.
                if (!bAubeGetFlg) goAube.SetActive(true);
                goBg7_fukidashi2.SetActive(true);
                goText1.SetActive(true);
                faceChange(1);
                break;

            case "Photo":
                goZmPhoto.SetActive(true);
                goItem_Photo_fukidashi.SetActive(true);
                goText1.SetActive(true);
                faceChange(1);
                break;
        }
    }


    /// <summary>
    /// ダブルズームスタート
    /// </summary>
    void zoomDoubleStartClick(string[] argumentArr)
    {
        int itemNumber = int.Parse(argumentArr[0]);
        string Type = argumentArr[1];

        // The base zoom start runs for every type, even though only the Aube case below does
        // anything else.
        baseZoomStartClick(Type, itemNumber);

        switch (Type)
        {
            case "Aube":
                // Once the orb is owned, this second-level zoom adds nothing and returns right
                // after the base call.
                if (!bAubeGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmAube.SetActive(true);
                    goBg7_fukidashi2.SetActive(false);
                    goStage5_fukidashi3.SetActive(true);
                    goText2.SetActive(true);
                    faceChange(1);
                    // The zoom-out button is wired to zoomDoubleEndClick, so backing out returns
                    // to the drawer and not to the room.
                    itemIconGbmChange(gbmFooterZmOutBtn, itemNumber, Type, "zoomDoubleEndClick");
                }
                else
                {
                    return;
                }

                break;
        }
    }

    void zoomEndClick(string[] argumentArr)
    {
        int itemNumber = int.Parse(argumentArr[0]);
        string Type = argumentArr[1];

        // The base exit runs first, then zoom objects, comments and character text are cleared
        // before the room is rebuilt.
        baseZoomEndClick(Type, itemNumber);

        // 初期化
        zmObjAllNoneActive();
        commentCler();
        charTextReset();

        // In view 1 the heroine is brought back on screen with face 1 if she is hidden.
        if(panelViewNumber==1 && !bHeroineFlg)
        {
            largeFaceChange(1);
            bHeroineFlg = true;
        }

        switch (Type)
        {
            case "Aube":
                // Each item case removes its selection background, points the icon back to
                // itemChoiceOn so the next tap selects it again, and clears its selection flag.
                chgItemChoiceBg(false, itemNumber);
                goZmAube.SetActive(false);
                itemIconAube0Gbm.functionName = "itemChoiceOn";
                bItemChoiceAubeFlg = false;

                break;

            case "Gum":
                chgItemChoiceBg(false, itemNumber);
                goZmGum.SetActive(false);
                itemIconGumGbm.functionName = "itemChoiceOn";
                bItemChoiceGumFlg = false;

                break;

            case "Umbrella":
                chgItemChoiceBg(false, itemNumber);
                goZmUmbrella.SetActive(false);
                itemIconUmbrellaGbm.functionName = "itemChoiceOn";
                bItemChoiceUmbrellaFlg = false;

                break;
        }

        goFirstFloor.SetActive(true);
        goSecondfloor.SetActive(true);

        // Views 7 and 8 keep the footer arrows hidden after leaving a zoom, even though
        // commentCler shows them.
        if (panelViewNumber == 7 || panelViewNumber == 8)
        {
            goFooterBtnLeft.SetActive(false);
            goFooterBtnRight.SetActive(false);
        }

        if (bHeroineFlg)
        {
            commentCler();
            baseCharaLargeNo();

            largeFaceChange(1);
        }

        // Turns the inventory icons back on if handTouch locked them.
        if(!goIconAube0.GetComponent<BoxCollider>().enabled) goIconAube0.GetComponent<BoxCollider>().enabled = true;
        if (!goIconUmbrella.GetComponent<BoxCollider>().enabled) goIconUmbrella.GetComponent<BoxCollider>().enabled = true;
    }

    void zoomDoubleEndClick(string[] argumentArr)
    {
        int itemNumber = int.Parse(argumentArr[0]);
        string Type = argumentArr[1];

        // Goes back from the orb's second-level zoom to the drawer view.
        goZmBg2.SetActive(false);

        commentClerStage();
     
        switch (Type)
        {
            case "Aube":
                // The orb comes back inside the drawer only if it has not yet been taken.
                if (bAubeGetFlg)
                {
                    goAube.SetActive(false);
                }
                else
                {
                    goAube.SetActive(true);
                }

                goZmAube.SetActive(false);

                goZmDrawer.SetActive(true);
                goBg7_fukidashi2.SetActive(true);
                goText1.SetActive(true);
                faceChange(1);

                // The zoom-out button is wired to zoomEndClick again, so the next back press
                // leaves the zoom completely.
                itemIconGbmChange(gbmFooterZmOutBtn, itemNumber, Type, "zoomEndClick");
                break;
        }
    }


    /// <summary>
    /// Item入手ー１）
    /// </summary>
    /// <param name="itemType"></param>
	void itemGet(string itemType)
    {
        AudioManager.instance.Item.Play();

        int itemIndex;

        // The photo always uses slot 0. Every other item asks itemGetNo for its inventory slot.
        if(itemType == "Photo")
        {
            itemIndex = 0;
        }
        else
        {
            itemIndex = itemGetNo();
        }

        // In view 1 the heroine is restored after a pickup, the same way zoomEndClick does it.
        if (panelViewNumber == 1 && !bHeroineFlg)
        {
            // ヒロイン戻す
            largeFaceChange(1);
            bHeroineFlg = true;
        }

        switch (itemType)
        {
            // The orb is taken from the drawer's second-level zoom. The drawer's bubble comes
            // back, and the zoom-out button is pointed at zoomEndClick so the stale
            // zoomDoubleEndClick wiring is dropped.
            case "Aube":
                bAubeGetFlg = true;
                goIconAube0.SetActive(true);
                itemIconPosition(goIconAube0, itemIndex);
                itemIconAube0Gbm.functionName = "itemChoiceOn";
                itemIconAube0Gbm.intArgument = itemIndex;
                itemIconAube0Gbm.strArgument = itemType;
                goAube.SetActive(false);
                goZmAube.SetActive(false);
                goStage5_fukidashi3.SetActive(false);
                goBg7_fukidashi2.SetActive(true);
                goText2.SetActive(false);
                goText1.SetActive(true);
                faceChange(1);

                goZmBg2.SetActive(false);
                goAube.SetActive(false);
                gbmFooterZmOutBtn.functionName = "zoomEndClick";
                
                break;

            case "Umbrella":
                // The umbrella and the gum close their zoom right away with baseZoomEndItemGet,
                // hide the object in the scene and place the new icon at the slot they were given.
                baseZoomEndItemGet();
                commentCler();
                bUmbrellaGetFlg = true;
                goUmbrella.SetActive(false);
                goZmUmbrella.SetActive(false);
                goIconUmbrella.SetActive(true);
                itemIconGbmChange(itemIconUmbrellaGbm, itemIndex, itemType, "itemChoiceOn");
                itemIconPosition(goIconUmbrella, itemIndex);
                break;

            case "Gum":
                baseZoomEndItemGet();

                commentCler();
                bGumGetFlg = true;
                goGum.SetActive(false);
                goZmGum.SetActive(false);
                goIconGum.SetActive(true);
                itemIconGbmChange(itemIconGumGbm, itemIndex, itemType, "itemChoiceOn");
                itemIconPosition(goIconGum, itemIndex);
                break;

            case "Photo":
                AudioManager.instance.Photo.Play();

                baseZoomEndItemGet();
                goFooterBtnLeft.SetActive(false);
                goFooterBtnRight.SetActive(false);
                // Saved through PlayerPrefs, so the photo stays collected even after the game is
                // restarted.
                PlayerPrefs.SetInt("photoGetNo3", 1);
                goIconPhoto.SetActive(true);
                goPhotoIni.SetActive(false);
                bPhoto3GetFlg = true;

                goItem_Photo_fukidashi.SetActive(false);
                goText1.SetActive(false);
                
                baseAllNoChar();
                goFirstFloor.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Zm全部消し
    /// </summary>
    void zmObjAllNoneActive()
    {
        // Runs the shared cleanup and then hides this stage's zoom and orb objects, including the
        // orb inside the drawer.
        baseZmObjAllNoneActive();

        goZmAube.SetActive(false);
        goZmAube5.SetActive(false);
        goAube.SetActive(false);
        goZmGum.SetActive(false);
        goZmUmbrella.SetActive(false);
    }

    void itemChoiceOn(string[] argumentArr)
    {
        // The select sound plays first, so any icon tap makes a sound even when its type is not
        // handled here.
        AudioManager.instance.ItemSelect.Play();
        int itemNumber = int.Parse(argumentArr[0]);
        string Type = argumentArr[1];

        if (Type != "Aube" && Type != "Umbrella" && Type != "Gum")
        {
            return;
        }

        int other = 0;
        int otherNo = 0;


        // Outside a zoom, every active selection flag is cleared and `other` records the last one
        // found (1 orb, 2 gum, 3 umbrella). If any was set, ofItemIconChoiceOtherBg is called. For
        // example, selecting the orb while the gum is selected sets other to 2, clears the gum and
        // calls it with the orb's slot.
        if (!bIsZoom)
        {
            if (bItemChoiceAubeFlg)
            {
                // なんとか、透明になってなかった時消す
                other = 1;
                bItemChoiceAubeFlg = false;

                itemIconAube0Gbm.functionName = "itemChoiceOn";
            }
            if (bItemChoiceGumFlg)
            {
                other = 2;
                bItemChoiceGumFlg = false;

                itemIconGumGbm.functionName = "itemChoiceOn";
            }
            if (bItemChoiceUmbrellaFlg)
            {
                other = 3;
                bItemChoiceUmbrellaFlg = false;

                itemIconUmbrellaGbm.functionName = "itemChoiceOn";
            }
        }
        else
        {
            // ダブルズームバグ対応

            if(itemIconAube0Gbm.functionName != string.Empty)
            {
                // Inside a zoom, `other` is not used. Each icon that has a function name gets its
                // own background cleared by its own slot number.
                chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
                itemIconAube0Gbm.functionName = "itemChoiceOn";
                bItemChoiceAubeFlg = false;
            }
            if (itemIconGumGbm.functionName != string.Empty)
            {
                chgItemChoiceBg(false, itemIconGumGbm.intArgument);
                itemIconGumGbm.functionName = "itemChoiceOn";
                bItemChoiceGumFlg = false;
            }
            if (itemIconUmbrellaGbm.functionName != string.Empty)
            {
                chgItemChoiceBg(false, itemIconUmbrellaGbm.intArgument);
                itemIconUmbrellaGbm.functionName = "itemChoiceOn";
                bItemChoiceUmbrellaFlg = false;
            }
        }

        if (other != 0)
        {
            ofItemIconChoiceOtherBg(itemNumber);
        }

        // The tapped slot is highlighted after the old selections are cleared, so only one item is
        // highlighted at a time.
        chgItemChoiceBg(true, itemNumber);
        

        switch (Type)
        {
            case "Aube":
                // A selected icon points at zoomStartClick with its array argument flag set, so a
                // second tap opens the item's zoom. bItemChoiceAubeFlg is what the Hole, stopHand
                // and handTouch check.
                itemIconGbmChange(itemIconAube0Gbm, itemNumber, Type, "zoomStartClick");
                itemIconAube0Gbm.arrFlg = true;
                bItemChoiceAubeFlg = true;

                if (bIsZoom)
                {
                    itemIconGbmChange(itemIconAube0Gbm, itemNumber, Type, "zoomStartClick");
                    itemIconAube0Gbm.arrFlg = true;
                }

                break;

            case "Gum":
                // The gum is selected the same way, and its flag is what stopHand needs to freeze
                // the hand.
                itemIconGbmChange(itemIconGumGbm, itemNumber, Type, "zoomStartClick");
                itemIconGumGbm.arrFlg = true;
                bItemChoiceGumFlg = true;

                if (bIsZoom)
                {
                    itemIconGbmChange(itemIconGumGbm, itemNumber, Type, "zoomStartClick");
                    itemIconGumGbm.arrFlg = true;
                }

                break;

            case "Umbrella":
                // The umbrella follows the same pattern. zoomEndClick clears its flag again.
                itemIconGbmChange(itemIconUmbrellaGbm, itemNumber, Type, "zoomStartClick");
                itemIconUmbrellaGbm.arrFlg = true;
                bItemChoiceUmbrellaFlg = true;

                if (bIsZoom)
                {
                    itemIconGbmChange(itemIconUmbrellaGbm, itemNumber, Type, "zoomStartClick");
                    itemIconUmbrellaGbm.arrFlg = true;
                }

                break;
        }
    }

    void clearClick()
    {
        // Clearing the stage is handled entirely by the base class.
        baseClearClick();
    }
}
