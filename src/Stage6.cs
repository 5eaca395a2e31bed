/*
 * Runs one puzzle stage's scene logic on top of StageObj6. Tap handlers decide which speech
 * objects, faces, colliders and floors are visible, and coroutines play short timed sequences that
 * block input while they run. Progress lives in boolean flags (carpet, lid, ladder, light, skin,
 * and item got or chosen) and in panelViewNumber, and later handlers read these to rebuild each
 * view. Item icons move through itemChoiceOn, then zoomStartClick, then zoomEndClick, while
 * zoomDoubleStartClick and zoomDoubleEndClick add a nested zoom level. commentCler is the shared
 * reset that most handlers call before they show new content.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Stage6 : StageObj6
{
    /// <summary>
    /// Awake only calls objAwake from StageObj6, so any setup the stage needs happens there before
    /// the first Update.
    /// </summary>
    void Awake()
    {

        objAwake();

    }



    void Update()
    {
        // baseUpdate runs first each frame; after it, fBlinkTime adds up real frame time until it
        // passes fClearBlinkTime.
        baseUpdate();
        //ここから実装する処理
        fBlinkTime += Time.deltaTime;

        // 経過時間が瞬きの時間を超えているか
        if (fClearBlinkTime < fBlinkTime)
        {
            // StartCoroutine runs WaitForIt at once up to its first yield, so fBlinkTime is back
            // to 0 before this Update returns and the next frame does not start a second
            // coroutine. Example: with fClearBlinkTime at 3, one coroutine starts after about 3 s
            // and the timer then counts again from 0.
            StartCoroutine(WaitForIt());


        }
    }

    /// <summary>
    /// One blink cycle. It closes the eyes by disabling the face components, waits a random time,
    /// and then Blink turns them back on. Only faces whose GameObject is active in the hierarchy
    /// are disabled.
    /// </summary>
    IEnumerator WaitForIt()
    {
        //経過時間を0に戻す
        fBlinkTime = 0.0f;

        //まばたきを閉じた状態で開始する
        if (goFace1.activeInHierarchy)
            uisaFace1.enabled = false;

        if (goFaceLarge1.activeInHierarchy)
            uisaFaceLarge1.enabled = false;


        // Both components are Reset even when their face object is inactive, so each cycle starts
        // them from a reset state.
        uisaFace1.Reset();
        uisaFaceLarge1.Reset();


        // まばたきを5～15秒の間隔で行う
        yield return new WaitForSeconds(Random.Range(5f, 15f));

        // Blink repeats the activeInHierarchy checks, so a face hidden during the wait is not
        // re-enabled here.
        Blink();
    }

    //まばたきを実行
    void Blink()
    {
        if (goFace1.activeInHierarchy)
            uisaFace1.enabled = true;

        if (goFaceLarge1.activeInHierarchy)
            uisaFaceLarge1.enabled = true;
    }

    //全てのコメントを消す
    void commentClerStage()
    {
        // Hides every stage-specific bubble this stage shows. That includes the stage 1, 2 and 4
        // bubbles reused by comment, zoomStartClick and zoomDoubleStartClick; the goBg bubbles are
        // not touched here.
        goStage6_fukidashi1.SetActive(false);
        goStage6_fukidashi2.SetActive(false);
        goStage6_fukidashi3.SetActive(false);
        goStage6_fukidashi4.SetActive(false);
        goStage6_fukidashi5.SetActive(false);
        goStage6_fukidashi6.SetActive(false);
        goStage6_fukidashi7.SetActive(false);
        goStage6_fukidashi8.SetActive(false);
        goStage6_fukidashi9.SetActive(false);
        goStage6_fukidashi10.SetActive(false);




        goStage1_fukidashi1.SetActive(false);
        goStage1_fukidashi2.SetActive(false);
        goStage1_fukidashi4.SetActive(false);


        goStage2_fukidashi11.SetActive(false);
        goStage2_fukidashi12.SetActive(false);
        goStage4_fukidashi3.SetActive(false);


        goStage2_fukidashi4.SetActive(false);
    }
    //全てのコメントとコライダーをクリアして画面状態をリセットする
    //全てのコメントを消す
    void commentCler()
    {
        // Order matters here. The base and stage bubbles are cleared first, then the
        // large-character collider and both footer arrows are turned back on as defaults, and the
        // view-specific branches below come after so they can override those defaults.
        commentBaseCler();
        commentClerStage();

        zoomOutCommentCler();

        goCharaLarge.GetComponent<BoxCollider>().enabled = true;
        // Large face 3 is set by the Heroine case in comment; if that face is still up, it goes
        // back to face 1.
        if (goFaceLarge3.activeInHierarchy)
            largeFaceChange(1);



        goFooterBtnLeft.SetActive(true); 
        goFooterBtnRight.SetActive(true);

        //七画面目の処理
        //ヒロインが消えて調査が終わって一画面戻った時
        if ( panelViewNumber == 7 && goFirstFloor.activeInHierarchy == false )
        {
            goFirstFloor.SetActive(true);

            goFooterBtnLeft.SetActive(false);
            goFooterBtnRight.SetActive(false);

            largeFaceChange(0);

            goHeroinSearch.SetActive(true);

            goSkullTouch.GetComponent<BoxCollider>().enabled = true;
        }

        //八画面目のみ移動ボタンを使用不可能にする
        if (panelViewNumber == 8)
        {
            goFooterBtnLeft.SetActive(false);
            goFooterBtnRight.SetActive(false);
        }





        // In view 2 the underground floor shows again once WaitForSecond2 has set
        // bLadderToUnderRoomFlg.
        if (panelViewNumber == 2 && bLadderToUnderRoomFlg == true)
            goUnderGroundfloor.SetActive(true);
    }

    void zoomOutCommentCler()
    {
    }



    /// <summary>
    /// Each view branch clears the screen with commentCler and baseCharaLargeNo before it sets
    /// view-specific objects, and baseFooterViewChangeClick(paramViewNumber) runs last. The
    /// panelViewNumber checks inside commentCler therefore run before that final call.
    /// </summary>
    void footerViewChangeClick(int paramViewNumber)
    {
        //一節目だけ特別仕様
        if (paramViewNumber == 1)
        {
            commentCler();

            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;
        }
        else if (paramViewNumber == 2)
        {
            // Moving to view 2 clears bLightOnFlg, so the light sequence in view 8 or in
            // overayTouch can run again on a later visit.
            bLightOnFlg = false;

            commentCler();

            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;


            // Carpet and lid are rebuilt from the flags that clearCarpet and WaitForSecond1 set,
            // so coming back to view 2 shows the progress already made.
            goSecondfloor.SetActive(true);

            //カーペットの状態を管理
            //カーペットをめくっていないとき
            if (bCarpetClearFlg == true)
                goCarpet.SetActive(false);
            else
                goCarpet.SetActive(true);


            if (bOpenLidFlg == false)
                goLid.SetActive(true);
            else
                goLid.SetActive(false);
 

        }
        else if (paramViewNumber == 3)
        {
            commentCler();

            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;
        }
        else if (paramViewNumber == 4)
        {
            commentCler();

            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;
        }
        else if (paramViewNumber == 5)
        {
            commentCler();

            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;
        }
        else if (paramViewNumber == 6)
        {
            commentCler();

            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;
        }
        else if (paramViewNumber == 7)
        {
            // goFirstFloor is turned on before commentCler runs, so the view-7 branch in
            // commentCler, which needs the floor to be inactive, cannot fire from this path.
            goFirstFloor.SetActive(true);
            commentCler();


            baseCharaLargeNo();

            //以下は調査中用のみ
            goHeroinSearch.SetActive(true);


            //ヒロイン画面を出すフラグを立てる
            bHeroineFlg = true;
        }
        else if (paramViewNumber == 8)
        {
            commentCler();


            baseCharaLargeNo();
            //ヒロイン画面を消す
            bHeroineFlg = false;

            //二階がだんだん暗くなる
            goOverRay.SetActive(true);
            // The fade component on the overlay is reset each time view 8 is entered.
            goOverRay.GetComponent<TweenAlpha>().Reset();

            // If the light is already chosen on entry, the same sound-and-WaitForSecond3 sequence
            // as in overayTouch runs at once, and Heart2 plays only while bAubeSkinFlg is false.
            // Otherwise the overlay stays active and overayTouch handles the tap on it.
            if (bItemChoiceLightFlg == true)
            {
                bLightOnFlg = true;


                AudioManager.instance.light.Play();
                if (bAubeSkinFlg == false)
                {
                    AudioManager.instance.Heart2.Play();
                }
                // The string form of StartCoroutine finds the method by name, so renaming
                // WaitForSecond3 means changing this literal as well.
                StartCoroutine("WaitForSecond3");
            }
            else
            {
                goOverRay.SetActive(true);
            }
        }
        baseFooterViewChangeClick(paramViewNumber);
    }


    /// <summary>
    /// argumentArr holds a number in [0], parsed with int.Parse (which throws on non-numeric text),
    /// and a type in [1] that picks the case. While bCommentFlg is set, the method returns at once,
    /// so a second tap on a shown bubble does nothing.
    /// </summary>
    void comment(string[] argumentArr)
    {
        int cValue = int.Parse(argumentArr[0]);
        string cType = argumentArr[1];

        //フキダシが表示されている場合は何もしない
        if (bCommentFlg == true)
            return;




        commentClerStage();
        if (!bCommentFlg)
        {
            // The click sound plays and bCommentFlg is set for every cType, even one no case
            // matches; an unmatched type shows goCharaAll but no bubble.
            AudioManager.instance.Button.Play();//再生

            bCommentFlg = true;
            goCharaAll.SetActive(true);

            switch (cType)
            { 
                case "Door":
                    goBg1_fukidashi1.SetActive(true);
                    goText1.SetActive(true);

                    faceChange(1);
                    break;
                case "Hole":

                    // Three outcomes depend on the flags. Example: {"6","Hole"} with the Aube
                    // chosen and bAubeSkinFlg true plays AubeSet and starts WaitForAube. The same
                    // flags with "3" show goStage1_fukidashi4. An Aube chosen before skinTouch
                    // shows that same bubble. With no Aube chosen, the Door sound plays and
                    // goStage1_fukidashi1 shows.
                    if( bItemChoiceAubeFlg && bAubeSkinFlg )
                    {
                        if ( cValue == 6 )
                        {
                            AudioManager.instance.AubeSet.Play();//再生

                            StartCoroutine("WaitForAube");
                        }
                        else
                        {
                            goStage1_fukidashi4.SetActive(true);
                            goText1.SetActive(true);

                            faceChange(1);
                        }
                    }
                    else if( bItemChoiceAubeFlg )
                    {
                        goStage1_fukidashi4.SetActive(true);
                        goText1.SetActive(true);

                        faceChange(1);
                    }
                    else
                    {
                        //効果音
                        AudioManager.instance.Door.Play();//再生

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
                // Shows large face 3 and disables the large-character collider, the search object,
                // the first floor, the arrows and the skull collider; the view-7 branch of
                // commentCler restores all of these.
                case "Heroine":
                    goStage6_fukidashi1.SetActive(true);
                    goText2.SetActive(true);

                    largeFaceChange(3);

                    //コライダー消す
                    goCharaLarge.GetComponent<BoxCollider>().enabled = false;
                    goHeroinSearch.SetActive(false);
                    goFirstFloor.SetActive(false);
                    goFooterBtnLeft.SetActive(false);
                    goFooterBtnRight.SetActive(false);


                    goSkullTouch.GetComponent<BoxCollider>().enabled = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Final sequence. It turns off the arrows, shows goAube6Comp, passes the Aube icon to
    /// costItemIcon and shakes the panel. After 2 s it shows fukidashi10 and calls
    /// setEscapeFlg(true); the arrows are not turned back on here.
    /// </summary>
    IEnumerator WaitForAube()
    {
        if (bLightGetFlg)
            bcIconLight.enabled = false;

        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);

        goAube6Comp.SetActive(true);
        costItemIcon(goIconAube0, itemIconAube0Gbm);

        // This shake gets only an x amount and no loop type, unlike the looping shake in
        // WaitForSecond1.
        iTween.ShakePosition(goPanelView1, iTween.Hash(
        "x", 0.01));


        //2秒待つ
        yield return new WaitForSeconds(2.0f);




        goStage6_fukidashi10.SetActive(true);
        goText2.SetActive(true);

        faceChange(1);



        setEscapeFlg(true);
    }










    /// <summary>
    /// Darkening sequence. It disables the overlay collider and the icon collider of each item
    /// held, hides goFiestRoomOnUnder and starts the overlay fade. After 2.3 s it restores those
    /// and deactivates the overlay. An icon is touched only if its Get flag is set, so icons never
    /// picked up keep their state.
    /// </summary>
    IEnumerator WaitForSecond3()
    {
        if (bAubeGetFlg)
            bcIconAube0.enabled = false;
        if (bLadderGetFlg)
            bcIconLadder.enabled = false;
        if (bBarGetFlg)
            bcIconBar.enabled = false;
        if (bLightGetFlg)
            bcIconLight.enabled = false;

        // With the overlay collider off, overayTouch cannot be reached while the 2.3 s wait runs.
        goOverRay.GetComponent<BoxCollider>().enabled = false;
        goFiestRoomOnUnder.SetActive(false);


        goOverRay.GetComponent<TweenAlpha>().enabled = true;



        //2.3秒待つ
        yield return new WaitForSeconds(2.3f);



        if (bAubeGetFlg)
            bcIconAube0.enabled = true;
        if (bLadderGetFlg)
            bcIconLadder.enabled = true;
        if (bBarGetFlg)
            bcIconBar.enabled = true;
        if (bLightGetFlg)
            bcIconLight.enabled = true;



        


        goFiestRoomOnUnder.SetActive(true);
        // The overlay collider is turned back on before the overlay is deactivated, so the next
        // time view 8 activates it, it can be tapped again.
        goOverRay.GetComponent<BoxCollider>().enabled = true;

        goOverRay.SetActive(false);
    }





    /// <summary>
    /// Handles only "stage1_fukidashi2", which replaces goStage1_fukidashi1 with
    /// goStage1_fukidashi2; any other string does nothing.
    /// </summary>
    void longComment(string textype)
    {
        switch (textype)
        {


            case "stage1_fukidashi2":
                goStage1_fukidashi1.SetActive(false);
                goStage1_fukidashi2.SetActive(true);

                break;





        }
    }










    void overayTouch()
    {
        // Tapping the overlay first clears the stage bubbles and resets the small face.
        commentClerStage();
        faceChange(0);

        // bLightOnFlg is set before the sequence starts, so the light runs once until
        // footerViewChangeClick(2) clears the flag; every other tap shows fukidashi7.
        if (bItemChoiceLightFlg == true && bLightOnFlg == false)
        {
            bLightOnFlg = true;




            AudioManager.instance.light.Play();
            if( bAubeSkinFlg == false )
            {
                AudioManager.instance.Heart2.Play();
            }
            StartCoroutine("WaitForSecond3");
        }
        else
        {
            goStage6_fukidashi7.SetActive(true);
            goText2.SetActive(true);

            faceChange(1);
        }
    }

    /// <summary>
    /// Runs only once: the sound, the hiding and the flag happen on the first call, and later calls
    /// return. footerViewChangeClick(2) reads bCarpetClearFlg to keep the carpet hidden.
    /// </summary>
    void clearCarpet()
    {
        if (bCarpetClearFlg == false)
        {
            AudioManager.instance.Gasagoso.Play();

            goCarpet.SetActive(false);
            bCarpetClearFlg = true;
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// Needs a closed lid and the bar chosen; if either is missing, it returns without feedback.
    /// </summary>
    void OpenLid()
    {
        if (bOpenLidFlg == false && bItemChoiceBarFlg == true)
        {

            AudioManager.instance.Bar.Play();//再生

            StartCoroutine("WaitForSecond1");
        }
        else
        {
            return;
        }
    }

    /// <summary>
    /// The lid image fades while goLid shakes in a loop. The looping shake lasts until goLid is
    /// deactivated after 3 s; then the Bar icon goes to costItemIcon. One second later fukidashi5
    /// shows, bOpenLidFlg is set and input comes back.
    /// </summary>
    IEnumerator WaitForSecond1()
    {
        goLidImg.GetComponent<TweenAlpha>().enabled = true;
        iTween.ShakePosition(goLid, iTween.Hash(
        "x", 0.01,
        "y", 0.01,
        "speed", 10f,
        "looptype", iTween.LoopType.loop
        ));

        if (bAubeGetFlg)
            bcIconAube0.enabled = false;
        if (bLadderGetFlg)
            bcIconLadder.enabled = false;
        if (bBarGetFlg)
            bcIconBar.enabled = false;
        if (bLightGetFlg)
            bcIconLight.enabled = false;

        // The store-room collider, the arrows and goSecondfloor stay off for the whole 4 s, so
        // they cannot be tapped during the sequence; the second half restores them in the same
        // way.
        goStoreRoomTouchi.GetComponent<BoxCollider>().enabled = false;
        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);

        goSecondfloor.SetActive(false);

        //3秒待つ
        yield return new WaitForSeconds(3.0f);

        goLid.SetActive(false);
        costItemIcon(goIconBar, itemIconBarGbm);

        //1秒待つ
        yield return new WaitForSeconds(1.0f);


        goStage6_fukidashi5.SetActive(true);
        goText2.SetActive(true);

        faceChange(1);

        // bOpenLidFlg is set only after both waits, and footerViewChangeClick(2) reads it to keep
        // the lid hidden.
        bOpenLidFlg = true;


        if (bAubeGetFlg)
            bcIconAube0.enabled = true;
        if (bLadderGetFlg)
            bcIconLadder.enabled = true;
        if (bBarGetFlg)
            bcIconBar.enabled = true;
        if (bLightGetFlg)
            bcIconLight.enabled = true;

        goStoreRoomTouchi.GetComponent<BoxCollider>().enabled = true;
        goFooterBtnLeft.SetActive(true);
        goFooterBtnRight.SetActive(true);

        goSecondfloor.SetActive(true);
    }

    void toUnderRoomTouch()
    {
        // Needs the ladder chosen and not yet placed; in every other case the same fukidashi5
        // bubble that ends WaitForSecond1 is shown.
        if (bLadderToUnderRoomFlg == false && bItemChoiceLadderFlg == true)
        {
            AudioManager.instance.Monooto.Play();

            StartCoroutine("WaitForSecond2");


        }
        else
        {
            goStage6_fukidashi5.SetActive(true);
            goText2.SetActive(true);

            faceChange(1);
        }
    }

    /// <summary>
    /// The ladder appears and its icon goes to costItemIcon at once, then input is turned off.
    /// After 2.5 s fukidashi6 shows, bLadderToUnderRoomFlg is set, goToUnderRoomTouch is hidden so
    /// this handler cannot be reached again, and input is restored.
    /// </summary>
    IEnumerator WaitForSecond2()
    {
        goLadder.SetActive(true);
        costItemIcon(goIconLadder, itemIconLadderGbm);

        if (bAubeGetFlg)
            bcIconAube0.enabled = false;
        if (bLadderGetFlg)
            bcIconLadder.enabled = false;
        if (bBarGetFlg)
            bcIconBar.enabled = false;
        if (bLightGetFlg)
            bcIconLight.enabled = false;

        goStoreRoomTouchi.GetComponent<BoxCollider>().enabled = false;
        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);

        goSecondfloor.SetActive(false);

        //2.5秒待つ
        yield return new WaitForSeconds(2.5f);


        goStage6_fukidashi6.SetActive(true);
        goText2.SetActive(true);

        faceChange(1);

        // commentCler reads this flag to show the underground floor in view 2.
        bLadderToUnderRoomFlg = true;
        goToUnderRoomTouch.SetActive(false);


        if (bAubeGetFlg)
            bcIconAube0.enabled = true;
        if (bLadderGetFlg)
            bcIconLadder.enabled = true;
        if (bBarGetFlg)
            bcIconBar.enabled = true;
        if (bLightGetFlg)
            bcIconLight.enabled = true;

        goStoreRoomTouchi.GetComponent<BoxCollider>().enabled = true;
        goFooterBtnLeft.SetActive(true);
        goFooterBtnRight.SetActive(true);

        goSecondfloor.SetActive(true);
    }

    void skinTouch()
    {
        // With the Aube chosen, this stops Heart2, plays the Aube sound, starts WaitForTime and
        // sets bAubeSkinFlg. After that, the light sequences no longer play Heart2,
        // zoomStartClick("Aube") shows fukidashi9, and a Hole comment with value 6 leads to
        // WaitForAube.
        if (bItemChoiceAubeFlg == true)
        {
            AudioManager.instance.Heart2.Stop();
            AudioManager.instance.Aube.Play();

            // WaitForTime runs up to its first yield inside this call, so its setup is done before
            // bAubeSkinFlg is set on the next line.
            StartCoroutine(WaitForTime());

            bAubeSkinFlg = true;




        }
        else
        {
            goStage6_fukidashi8.SetActive(true);
            goText2.SetActive(true);

            faceChange(1);

        }

    }

    /// <summary>
    /// Opens the zoom panel on the Aube. It hides the other zoom objects, disables the Aube and
    /// light icon colliders, turns off the arrows, swaps the sprite names and starts the AubeScreen
    /// fade. After 2 s it hides goSkin, replaces fukidashi8 with fukidashi9 and sets up the
    /// zoom-out button.
    /// </summary>
    IEnumerator WaitForTime()
    {
        //指定したオブジェクト以外全てオフにする
        zmObjAllNoneActive();

        if (bAubeGetFlg)
            bcIconAube0.enabled = false;
        if (bLightGetFlg)
            bcIconLight.enabled = false;

        goFooterBtnLeft.SetActive(false);
        goFooterBtnRight.SetActive(false);


        goPanelZoom.SetActive(true);


        //オーブアイコンを差し替える
        uisItemIconAube0Img.spriteName = "itemicon_aube6";



        //オーブの画像を差し替える
        uisgoZmAubeImg.spriteName = "item_stage6_aube";
        // AubeScreen runs as a separate coroutine; WaitForTime does not wait for its fade to
        // finish.
        StartCoroutine(AubeScreen());
        // The zoom Aube's collider stays off so it cannot be tapped while it is revealed.
        goZmAube.GetComponent<BoxCollider>().enabled = false;


        //2秒待つ
        yield return new WaitForSeconds(2.0f);




        goSkin.SetActive(false);


        goStage6_fukidashi9.SetActive(true);
        goStage6_fukidashi8.SetActive(false);
        goText2.SetActive(true);

        faceChange(1);

        goFooterZmOutBtn.SetActive(true);

        // The zoom-out button is set so its callback gets the same number-then-type pair that
        // zoomEndClick parses. zoomEndClick's Aube case then re-enables the icon colliders
        // disabled above.
        gbmFooterZmOutBtn.functionName = "zoomEndClick";
        gbmFooterZmOutBtn.strArgument = "Aube";
        gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;

        gofloor08.SetActive(false);

        goFooterZmOutBtn.SetActive(true);

        if (gbmFooterZmOutBtn.strArgument == string.Empty)
            itemIconGbmChange(
                gbmFooterZmOutBtn,
                itemIconAube0Gbm.intArgument,
                itemIconAube0Gbm.strArgument,
                "zoomEndClick");


    }

    //オーブを暗い状態から徐々に表示する
    IEnumerator AubeScreen()
    {

        //コウモリ点滅
        StartCoroutine("playFlashBg");

        // Fade-in: playFlashBg is started by name, then the alpha of goZmAubeImg's UIWidget grows
        // by 0.004 each frame until it passes 1. Example: 0.004 × 251 ≈ 1.004, so about 251
        // frames, roughly 4 s at 60 fps. Because the step is per frame, the time changes with
        // frame rate.
        UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget>();
        // The first loop pass, in this same frame, replaces this opaque colour with alpha 0.004,
        // so the image starts almost invisible.
        uiwgoAube.color = new Color(1, 1, 1, 1f);

        //アルファ値の代入
        float Alphavalue = 0f;

        //アルファ値が１を超えるまでループを続ける
        double waited = 0;

        goZmAube.SetActive(true);

        while (Alphavalue <= 1f)
        {
            waited += Time.deltaTime;


            Alphavalue += 0.004f;

            uiwgoAube.color = new Color(1, 1, 1, Alphavalue);

            yield return 0;
        }
    }

    //流れ : ズーム実行 -> ズームで調べている対象の為の必要な処理実行 -> 値の初期化
    //ズーム実行
    void zoomStartClick(string[] argumentArr)
    {
        // argumentArr holds a number then a type, as set through itemIconGbmChange. The scene is
        // cleared before baseZoomStartClick: comments, the large character, the heroine flag, the
        // zoom objects and the three floor objects. The type-specific setup comes after it.
        int zoomValue = int.Parse(argumentArr[0]);
        string zoomObjType = argumentArr[1];

        commentCler();

        baseCharaLargeNo();
        bHeroineFlg = false;


        //指定したオブジェクト以外全てオフにする
        zmObjAllNoneActive();
        goCharaAll.SetActive(true);

        goFirstFloor.SetActive(false);
        goSecondfloor.SetActive(false);
        goFiestRoomOnUnder.SetActive(false);

        // bIsZoom is read before baseZoomStartClick runs, so it shows whether a zoom was already
        // open.
        if (bIsZoom == true)
            charTextReset();

        commentClerStage();


        baseZoomStartClick(zoomObjType, zoomValue);

        //ズームで調べている対象の為の必要な処理実行
        switch (zoomObjType)
        {

            case "Aube":

                // For an item already picked up, the second background shows and the item's zoom
                // collider is disabled so it cannot be picked up again; the Bar, Ladder and Light
                // cases do the same.
                if (bAubeGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmAube.GetComponent<BoxCollider>().enabled = false;
                }
                goZmAube.SetActive(true);

                // The Aube bubble depends on the skin flag: fukidashi9 after skinTouch, fukidashi3
                // before it.
                if (bAubeSkinFlg)
                    goStage6_fukidashi9.SetActive(true);
                else
                    goStage6_fukidashi3.SetActive(true);
                goText2.SetActive(true);

                faceChange(1);
                break;
            case "Bar":

                if (bBarGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmBar.GetComponent<BoxCollider>().enabled = false;
                }
                goZmBar.SetActive(true);

                goStage6_fukidashi2.SetActive(true);
                goText2.SetActive(true);

                faceChange(1);
                break;


            case "Ladder":

                if (bLadderGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmLadder.GetComponent<BoxCollider>().enabled = false;
                }
                goZmLadder.SetActive(true);

                // The Ladder uses a stage-2 bubble with goText1, while the other items here use
                // goText2.
                goStage2_fukidashi4.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);
                break;
            case "Light":

                if (bLightGetFlg)
                {
                    goZmBg2.SetActive(true);
                    goZmLight.GetComponent<BoxCollider>().enabled = false;
                }
                goZmLight.SetActive(true);

                goStage6_fukidashi4.SetActive(true);
                goText2.SetActive(true);

                faceChange(1);
                break;
        }
    }

    /// <summary>
    /// Opens a nested zoom without commentCler or zmObjAllNoneActive, so the outer zoom stays. Each
    /// case shows goZmBg2 and the item, then points the zoom-out button at zoomDoubleEndClick with
    /// the same pair, so the first back press goes up only one level.
    /// </summary>
    void zoomDoubleStartClick(string[] argumentArr)
    {
        int zoomValue = int.Parse(argumentArr[0]);
        string zoomObjType = argumentArr[1];



        baseZoomStartClick(zoomObjType, zoomValue);

        switch (zoomObjType)
        {
            case "Ladder":
                goZmBg2.SetActive(true);

                goZmLadder.SetActive(true);

                commentBaseCler();
                goStage2_fukidashi4.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);

                //itemIconGbmChange
                itemIconGbmChange(
                gbmFooterZmOutBtn,
                zoomValue,
                zoomObjType,
                "zoomDoubleEndClick");
                break;
            case "Bar":
                goZmBg2.SetActive(true);

                goZmBar.SetActive(true);

                commentBaseCler();
                goStage6_fukidashi2.SetActive(true);
                goText2.SetActive(true);

                faceChange(1);

                //itemIconGbmChange
                itemIconGbmChange(
                gbmFooterZmOutBtn,
                zoomValue,
                zoomObjType,
                "zoomDoubleEndClick");
                break;
            case "Light":
                goZmBg2.SetActive(true);

                goZmLight.SetActive(true);

                commentBaseCler();
                goStage6_fukidashi4.SetActive(true);
                goText2.SetActive(true);

                faceChange(1);

                //itemIconGbmChange
                itemIconGbmChange(
                gbmFooterZmOutBtn,
                zoomValue,
                zoomObjType,
                "zoomDoubleEndClick");
                break;
        }


    }






    /// <summary>
    /// Closes a zoom. It ends the base zoom, hides the zoom objects, clears comments and text, and
    /// clears the chosen state for the type. It then turns the icon colliders and the three floors
    /// back on. In views 7 and 8 it turns the arrows off again and sets large face 0 last.
    /// </summary>
    void zoomEndClick(string[] argumentArr)
    {
        int zoomValue = int.Parse(argumentArr[0]);
        string zoomObjType = argumentArr[1];

        baseZoomEndClick(zoomObjType, zoomValue);


        //指定したオブジェクト以外全てオフにする
        zmObjAllNoneActive();

        commentCler();
        charTextReset();



        //七画面目でヒロインが表示されていない場合は
        //ヒロインを表示する
        if (panelViewNumber == 7 && bHeroineFlg == false)
        {
            largeFaceChange(1);
            bHeroineFlg = true;
        }





        //ズームで調べている対象の為の必要な処理実行
        switch (zoomObjType)
        {
            case "Aube":

                // Each item case clears its slot's selection background, hides its zoom object,
                // points the icon back to itemChoiceOn and clears the choice flag, so the next tap
                // on the icon selects it instead of zooming.
                chgItemChoiceBg(false, zoomValue);
                goZmAube.SetActive(false);
                itemIconAube0Gbm.functionName = "itemChoiceOn";
                bItemChoiceAubeFlg = false;

                //七画面目のオーブの青コライダーを復活させる
                if (bcIconAube0.enabled == false)
                {
                    bcIconAube0.enabled = true;
                }
                if (bcIconLight.enabled == false)
                {
                    bcIconLight.enabled = true;
                }



                break;
            case "Ladder":

                chgItemChoiceBg(false, zoomValue);
                goZmLadder.SetActive(false);
                itemIconLadderGbm.functionName = "itemChoiceOn";
                bItemChoiceLadderFlg = false;


                break;

            case "Bar":

                chgItemChoiceBg(false, zoomValue);
                goZmBar.SetActive(false);
                itemIconBarGbm.functionName = "itemChoiceOn";
                bItemChoiceBarFlg = false;


                break;

            case "Light":

                chgItemChoiceBg(false, zoomValue);
                goZmLight.SetActive(false);
                itemIconLightGbm.functionName = "itemChoiceOn";
                bItemChoiceLightFlg = false;


                break;





        }

        //ヒロイン表示時はもう一度ヒロインセリフ
        if (bHeroineFlg == true)
        {
            // When the heroine is flagged, the comment reset runs a second time and large face 1
            // is shown again.
            commentCler();
            baseCharaLargeNo();

            largeFaceChange(1);
        }



        //七画面目のオーブの青コライダーが有効の場合は終了時に有効にしておく
        if (goIconAube0.GetComponent<BoxCollider>().enabled == false)
            goIconAube0.GetComponent<BoxCollider>().enabled = true;

        if (goIconLight.GetComponent<BoxCollider>().enabled == false)
            goIconLight.GetComponent<BoxCollider>().enabled = true;




        // These undo the floor hiding done in zoomStartClick, and the Light case of itemGet.
        goFirstFloor.SetActive(true);
        goSecondfloor.SetActive(true);
        goFiestRoomOnUnder.SetActive(true);

        //七八画面目では調べ終わっても移動ボタンを有効にしない
        if (panelViewNumber == 7 || panelViewNumber == 8)
        {
            goFooterBtnLeft.SetActive(false);
            goFooterBtnRight.SetActive(false);

            largeFaceChange(0);
        }
    }

    /// <summary>
    /// Steps back from a nested zoom to its container. It shows goZmMonooki for the Ladder and Bar
    /// or goZmDrawer for the Light, shows the scene copy of the item only if it is not yet picked
    /// up, and points the zoom-out button back at zoomEndClick so the next press leaves the zoom.
    /// </summary>
    void zoomDoubleEndClick(string[] argumentArr)
    {
        int zoomValue = int.Parse(argumentArr[0]);
        string zoomObjType = argumentArr[1];

        goZmBg2.SetActive(false);

        commentClerStage();


        switch (zoomObjType)
        {
            case "Ladder":
                //④はしご
                if (bLadderGetFlg)
                    goLadderOnMonooki.SetActive(false);
                else
                    goLadderOnMonooki.SetActive(true);

                goZmLadder.SetActive(false);
                goZmMonooki.SetActive(true);



                //指定したフキダシだけ出す
                goBg2_fukidashi2.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);

                //itemIconGbmChange
                itemIconGbmChange(
                gbmFooterZmOutBtn,
                zoomValue,
                zoomObjType,
                "zoomEndClick");
                break;

            case "Bar":
                if (bBarGetFlg)
                    goBar.SetActive(false);
                else
                    goBar.SetActive(true);

                goZmBar.SetActive(false);
                goZmMonooki.SetActive(true);



                goBg2_fukidashi2.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);

                //itemIconGbmChange
                itemIconGbmChange(
                gbmFooterZmOutBtn,
                zoomValue,
                zoomObjType,
                "zoomEndClick");
                break;

            case "Light":
                if (bLightGetFlg)
                    goLight.SetActive(false);
                else
                    goLight.SetActive(true);

                goZmLight.SetActive(false);
                goZmDrawer.SetActive(true);



                goBg7_fukidashi2.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);

                //itemIconGbmChange
                itemIconGbmChange(
                gbmFooterZmOutBtn,
                zoomValue,
                zoomObjType,
                "zoomEndClick");
                break;






        }
    }

    void itemGet(string itemType)
    {
        // The item sound plays first. The slot number is 0 for "Photo" and comes from itemGetNo
        // for every other type. That number goes to itemIconPosition and, through
        // itemIconGbmChange, into the icon's arguments, where itemChoiceOn later reads it as
        // argumentArr[0].
        AudioManager.instance.Item.Play();

        int itemNo;

        //道具種類がフォトの場合は値は0
        if (itemType == "Photo")
        {
            itemNo = 0;
        }
        //それ以外は指定した値
        else
        {
            itemNo = itemGetNo();
        }

        

        //誤射対策 ここから

        if (panelViewNumber == 7 && bHeroineFlg == false)
        {
            largeFaceChange(1);
            bHeroineFlg = true;
        }


        //誤射対策 ここまで


        switch (itemType)
        {
            case "Aube":
                // The Aube ends the zoom through baseZoomEndItemGet and clears text and
                // characters. The Ladder, Bar and Light stay in the zoom, show their container
                // bubble and turn the arrows off.
                baseZoomEndItemGet();


                bAubeGetFlg = true;
                goIconAube0.SetActive(true);

                itemIconPosition(goIconAube0, itemNo);
                itemIconGbmChange(
                itemIconAube0Gbm,
                itemNo,
                itemType,
                "itemChoiceOn");

                goAube.SetActive(false);
                goZmAube.SetActive(false);

                commentClerStage();
                goText2.SetActive(false);
                baseAllNoChar();
                break;
            case "Ladder":

                commentCler();
                bLadderGetFlg = true;
                goLadderOnMonooki.SetActive(false);
                goZmLadder.SetActive(false);
                goIconLadder.SetActive(true);


                itemIconGbmChange(
                itemIconLadderGbm,
                itemNo,
                itemType,
                "itemChoiceOn");

                itemIconPosition(goIconLadder, itemNo);


                goZmBg2.SetActive(false);
                // Only functionName is changed on the zoom-out button; its number and type
                // arguments keep whatever they were last set to.
                gbmFooterZmOutBtn.functionName = "zoomEndClick";

                commentClerStage();


                //指定したフキダシだけ出す
                goBg2_fukidashi2.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);


                goFooterBtnLeft.SetActive(false);
                goFooterBtnRight.SetActive(false);


                break;
            case "Bar":

                commentCler();
                bBarGetFlg = true;
                goBar.SetActive(false);
                goZmBar.SetActive(false);
                goIconBar.SetActive(true);

                itemIconGbmChange(
                itemIconBarGbm,
                itemNo,
                itemType,
                "itemChoiceOn");

                itemIconPosition(goIconBar, itemNo);


                goZmBg2.SetActive(false);
                gbmFooterZmOutBtn.functionName = "zoomEndClick";

                commentClerStage();


                //指定したフキダシだけ出す
                goBg2_fukidashi2.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);


                goFooterBtnLeft.SetActive(false);
                goFooterBtnRight.SetActive(false);

                break;
            case "Light":

                commentCler();
                bLightGetFlg = true;
                goLight.SetActive(false);
                goZmLight.SetActive(false);
                goIconLight.SetActive(true);

                itemIconGbmChange(
                itemIconLightGbm,
                itemNo,
                itemType,
                "itemChoiceOn");

                itemIconPosition(goIconLight, itemNo);


                goZmBg2.SetActive(false);
                gbmFooterZmOutBtn.functionName = "zoomEndClick";

                commentClerStage();

                //指定したフキダシだけ出す
                goBg7_fukidashi2.SetActive(true);
                goText1.SetActive(true);

                faceChange(1);


                // Hiding the first floor here is undone by zoomEndClick.
                goFirstFloor.SetActive(false);
                break;
        }
    }

    //指定したオブジェクト以外全てオフにする
    void zmObjAllNoneActive()
    {
        // The base zoom objects are hidden first, then the five zoom objects this stage owns.
        baseZmObjAllNoneActive();

        goZmAube.SetActive(false);
        goZmAube6.SetActive(false);
        goZmLadder.SetActive(false);
        goZmBar.SetActive(false);
        goZmLight.SetActive(false);
    }

    void itemChoiceOn(string[] argumentArr)
    {
        // The select sound plays before the type check, so an unknown type still plays it and then
        // returns.
        AudioManager.instance.ItemSelect.Play();

        int zoomValue = int.Parse(argumentArr[0]);
        string zoomObjType = argumentArr[1];

        //テスト
        if (zoomObjType != "Aube"
            && zoomObjType != "Ladder"
            && zoomObjType != "Bar"
            && zoomObjType != "Light")
        {
            return;
        }


        // kValue becomes nonzero only when an item was already chosen outside a zoom, and only
        // then does ofItemIconChoiceOtherBg run. Example: with the Ladder chosen, tapping Bar in
        // slot 2 sets kValue to 2, clears the Ladder flag and callback, runs
        // ofItemIconChoiceOtherBg(2) and chgItemChoiceBg(true, 2), and gives Bar the
        // zoomStartClick callback.
        int kValue = 0;
        //ズーム中はズーム中用の処理実行
        if (bIsZoom == false)
        {

            if (bItemChoiceAubeFlg == true)
            {
                kValue = 1;

                bItemChoiceAubeFlg = false;
                itemIconAube0Gbm.functionName = "itemChoiceOn";
            }


            if (bItemChoiceLadderFlg == true)
            {
                kValue = 2;

                bItemChoiceLadderFlg = false;
                itemIconLadderGbm.functionName = "itemChoiceOn";
            }


            if (bItemChoiceBarFlg == true)
            {
                kValue = 3;

                bItemChoiceBarFlg = false;
                itemIconBarGbm.functionName = "itemChoiceOn";
            }


            if (bItemChoiceLightFlg == true)
            {
                kValue = 3;

                bItemChoiceLightFlg = false;
                itemIconLightGbm.functionName = "itemChoiceOn";
            }

        }
        else
        {
            //ズーム中
            //ズームＵＩ部分
            if (itemIconAube0Gbm.functionName != "")
            {
                chgItemChoiceBg(false, itemIconAube0Gbm.intArgument);
                itemIconAube0Gbm.functionName = "itemChoiceOn";
                bItemChoiceAubeFlg = false;

            }

            if (itemIconLadderGbm.functionName != "")
            {
                chgItemChoiceBg(false, itemIconLadderGbm.intArgument);
                itemIconLadderGbm.functionName = "itemChoiceOn";
                bItemChoiceLadderFlg = false;

            }

            if (itemIconBarGbm.functionName != "")
            {
                chgItemChoiceBg(false, itemIconBarGbm.intArgument);
                itemIconBarGbm.functionName = "itemChoiceOn";
                bItemChoiceBarFlg = false;

            }

            if (itemIconLightGbm.functionName != "")
            {
                chgItemChoiceBg(false, itemIconLightGbm.intArgument);
                itemIconLightGbm.functionName = "itemChoiceOn";
                bItemChoiceLightFlg = false;

            }
        }



        //選択済みの画像を変える
        if (kValue != 0)
            ofItemIconChoiceOtherBg(zoomValue);

        // The chosen slot is highlighted after every other selection has been cleared, so only one
        // icon looks selected.
        chgItemChoiceBg(true, zoomValue);


        //調べている対象の為の必要な処理実行
        switch (zoomObjType)
        {
            case "Aube":

                // The chosen icon's callback becomes zoomStartClick with its slot and type, and
                // arrFlg is set, so the next tap on it opens the zoom; zoomEndClick sets it back
                // to itemChoiceOn.
                itemIconGbmChange(
                itemIconAube0Gbm,
                zoomValue,
                zoomObjType,
                "zoomStartClick");

                itemIconAube0Gbm.arrFlg = true;

                bItemChoiceAubeFlg = true;


                //ズーム中はズーム中用の処理実行
                if (bIsZoom == true)
                {
                    itemIconGbmChange(
                    itemIconAube0Gbm,
                    zoomValue,
                    zoomObjType,
                    "zoomStartClick");

                    itemIconAube0Gbm.arrFlg = true;

                }



                break;
            case "Ladder":

                itemIconGbmChange(
                itemIconLadderGbm,
                zoomValue,
                zoomObjType,
                "zoomStartClick");

                itemIconLadderGbm.arrFlg = true;

                bItemChoiceLadderFlg = true;

                //ズーム中はズーム中用の処理実行
                if (bIsZoom == true)
                {
                    itemIconGbmChange(
                    itemIconLadderGbm,
                    zoomValue,
                    zoomObjType,
                    "zoomStartClick");

                    itemIconLadderGbm.arrFlg = true;

                }



                break;
            case "Bar":

                itemIconGbmChange(
                itemIconBarGbm,
                zoomValue,
                zoomObjType,
                "zoomStartClick");

                itemIconBarGbm.arrFlg = true;

                bItemChoiceBarFlg = true;

                //ズーム中はズーム中用の処理実行
                if (bIsZoom == true)
                {
                    itemIconGbmChange(
                    itemIconBarGbm,
                    zoomValue,
                    zoomObjType,
                    "zoomStartClick");

                    itemIconBarGbm.arrFlg = true;

                }
                break;
            case "Light":

                itemIconGbmChange(
                itemIconLightGbm,
                zoomValue,
                zoomObjType,
                "zoomStartClick");

                itemIconLightGbm.arrFlg = true;

                bItemChoiceLightFlg = true;

                //ズーム中はズーム中用の処理実行
                if (bIsZoom == true)
                {
                    itemIconGbmChange(
                    itemIconLightGbm,
                    zoomValue,
                    zoomObjType,
                    "zoomStartClick");

                    itemIconLightGbm.arrFlg = true;

                }



                break;





        }
    }



    void clearClick()
    {
        // The stage-clear handling is all in baseClearClick.
        baseClearClick();

    }








}
