/*
 * Runs one stage of a Unity game on top of its base stage class: tapping objects shows speech
 * bubbles and character faces, zoom views open and close, items are picked up and selected, and a
 * four-digit dial opens a refrigerator. Taps arrive as string argument arrays whose first entry is
 * parsed to an int (a slot, comment or view number) and whose second names the target. Button
 * components store the name of their next handler in functionName, so zoomStartClick,
 * zoomDoubleStartClick, zoomEndClick, zoomDoubleEndClick and itemChoiceOn hand control to one
 * another by rewriting those names. Progress is kept in shared boolean flags and the talkNo
 * counter. Talking to the heroine raises talkNo, leaving for some views can arm the fear flag, and
 * the blind eye sets bEyeSetFlg and then bAubeEyeFlg. Using the doll's eye on the hole with
 * comment number 7 ends the stage through setEscapeFlg, and the timed sequences are coroutines
 * that lock footer arrows and item icons for two seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Stage7のコントローラークラス
/// </summary>
public class Stage7 : StageObj7 {

    // 各色毎に、ボタン毎の数を保持
    private static Dictionary<string,int> LockButton;
    /// <summary>
    /// Static like LockButton above, so each of these maps is one instance shared by every Stage7
    /// object rather than per-object state.
    /// </summary>
    private static Dictionary<string,int> LockButton2;
    private static Dictionary<string,int> LockButton3;
    private static Dictionary<string,int> LockButton4;
    private static Dictionary<string,int> LockButton5;
    private static Dictionary<string,int> LockButton6;
    private static Dictionary<string,int> LockButton7;
    private static Dictionary<string,int> LockButton8;

    #region Mono関数
    /// <summary>
    /// 初めに呼ばれる
    /// </summary>
    private void Awake() {
        // Base-class setup runs in Awake, so it is done before any Start or Update of this
        // component.
        this.objAwake();
    }

    /// <summary>
    /// Updateの中で呼ばれる
    /// </summary>
    private void Update() {
        // Shared per-frame base logic runs first; the blink timer below only adds to it.
        this.baseUpdate();
        this.fBlinkTime += Time.deltaTime;
        // Once the summed frame time passes fClearBlinkTime a blink cycle starts. StartCoroutine
        // runs WaitForIt up to its first yield at once, and that first step zeroes fBlinkTime, so
        // the next frame does not start a second cycle; with a limit of 3 seconds, a new cycle
        // starts roughly every 3 seconds.
        if (this.fClearBlinkTime < this.fBlinkTime) {
            StartCoroutine(WaitForIt());
        }
    }

    /// <summary>
    /// タイマー用のコルーチン
    /// 5~15秒後にBlink処理が呼ばれる
    /// </summary>
    /// <returns>The for it.</returns>
    private IEnumerator WaitForIt() {
        // Zeroing first is what keeps Update from relaunching this coroutine on every frame while
        // the wait below is still pending.
        this.fBlinkTime = 0f; // 経過時間リセット
        // The sprite animations are switched off only on faces that are currently shown, but Reset
        // is called on both of them whatever their visibility.
        if (this.goFace1.activeInHierarchy) {
            this.uisaFace1.enabled = false;
        }
        if (this.goFaceLarge1.activeInHierarchy) {
            this.uisaFaceLarge1.enabled = false;
        }
        this.uisaFace1.Reset();
        this.uisaFaceLarge1.Reset();
        // The pause is a random float between 5 and 15 seconds, so blinks come at uneven
        // intervals.
        yield return new WaitForSeconds(UnityEngine.Random.Range(5.0f, 15.0f));
        Blink();
    }

    /// <summary>
    /// 目パチ処理
    /// </summary>
    private void Blink() {
        // Only faces still active in the hierarchy get their animation back; a face hidden when
        // the wait ends stays disabled until a later cycle finds it shown.
        if (this.goFace1.activeInHierarchy) {
            this.uisaFace1.enabled = true;
        }
        if (this.goFaceLarge1.activeInHierarchy) {
            this.uisaFaceLarge1.enabled = true;
        }
    }
    #endregion

    #region コメント制御

    /// <summary>
    /// 各ステージ毎のコメントを非表示
    /// </summary>
    private void commentClerStage() {
        // Hides every bubble this stage can show, including ones named after other stages that are
        // reused here; comment, zoomStartClick and zoomDoubleEndClick call it before turning on a
        // new bubble, so only one stays visible.
        this.goStage7_fukidashi1.SetActive(false);
        this.goStage7_fukidashi2.SetActive(false);
        this.goStage7_fukidashi3.SetActive(false);
        this.goStage7_fukidashi4.SetActive(false);
        this.goStage7_fukidashi5.SetActive(false);
        this.goStage7_fukidashi6.SetActive(false);
        this.goStage7_fukidashi7.SetActive(false);
        this.goStage7_fukidashi8.SetActive(false);
        this.goStage1_fukidashi1.SetActive(false);
        this.goStage1_fukidashi2.SetActive(false);
        this.goStage1_fukidashi4.SetActive(false);
        this.goStage2_fukidashi11.SetActive(false);
        this.goStage2_fukidashi12.SetActive(false);
        this.goStage4_fukidashi3.SetActive(false);
        this.goStage2_fukidashi4.SetActive(false);
        this.goStage5_fukidashi2.SetActive(false);
    }

    /// <summary>
    /// 全てのコメントを非表示
    /// </summary>
    private void commentCler() {
        //全てのコメントを非表示
        this.commentBaseCler();
        //各ステージのコメント全て非表示
        this.commentClerStage();
        //ズームアウトがあるいはズームインに付いてくるコメント
        this.zoomOutCommentCler();
        // comment("Heroine") turns this collider off while her bubble is up; clearing comments
        // makes the large heroine tappable again.
        this.goCharaLarge.GetComponent<BoxCollider>().enabled = true;
        // If the large face shows variant 2, 3 or 4 it is set back to variant 1.
        if (this.goFaceLarge2.activeInHierarchy ||
                this.goFaceLarge3.activeInHierarchy ||
                this.goFaceLarge4.activeInHierarchy) {
            this.largeFaceChange(1);
        }
        // From the third talk on the heroine has moved (talk 3 sets bHeroineMoveFlg), so on view 3
        // the large face becomes variant 0, overriding the step above.
        if (this.talkNo >= 3 && this.panelViewNumber == 3) {
            this.largeFaceChange(0);
        }
        // The timed sequences and item pickups hide the footer arrows; every full comment clear
        // shows them again.
        this.goFooterBtnLeft.SetActive(true);
        this.goFooterBtnRight.SetActive(true);
        // Heroine talks 1 to 3 disable the doll's collider; this restores it.
        if (!this.goDoll.GetComponent<BoxCollider>().enabled) {
            this.goDoll.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// ズームアウト及びズームイン時にクリアされるコメント
    /// </summary>
    private void zoomOutCommentCler() {
    }

    #endregion

    #region ビューチェンジ

    /// <summary>
    /// フッターのボタンを押した時の処理
    /// </summary>
    /// <param name="paramViewNumber">viewNamuber</param>
    private void footerViewChangeClick(int paramViewNumber) {
        // **************** circle1 ****************
        if (paramViewNumber == 1) {
            // Each view branch clears bubbles and the large character before the base switch so
            // nothing from the previous view carries over.
            this.commentCler();
            this.baseCharaLargeNo();
            // bHeroineFlg marks whether the large heroine is shown; every view except 3 leaves it
            // false.
            this.bHeroineFlg = false;

            // Leaving for view 1, 4 or 5 after the fourth talk arms the fear state unless the eye
            // has been placed; for example talkNo 4 with fear and eye both off sets
            // bHeroineFearFlg, which view 6 acts on later.
            if (this.talkNo >= 4 &&
                    !this.bHeroineFearFlg &&
                    !this.bAubeEyeFlg) {
                this.bHeroineFearFlg = true;
            }

            this.baseFooterViewChangeClick(paramViewNumber);
        }
        // **************** circle2 ****************
        else if (paramViewNumber == 2) {
            this.commentCler();
            this.baseCharaLargeNo();
            this.bHeroineFlg = false;

            // zoomStartClick hides the first and second floors; view 2 turns the second floor and
            // the underground floor on before switching.
            this.goSecondfloor.SetActive(true);
            this.goUnderGroundfloor.SetActive(true);

            this.baseFooterViewChangeClick(paramViewNumber);
        }
        // **************** circle3 ****************
        else if (paramViewNumber == 3) {
            // circle3の方は専用の処理があるのでそこは変更しない
            this.commentCler();
            this.baseCharaLargeNo();

            // On view 3 the heroine shows with face 1 only until she has moved; after that
            // bHeroineFlg stays false there.
            if (!this.bHeroineMoveFlg) {
                this.largeFaceChange(1);
                this.bHeroineFlg = true;
            }
            else {
                this.bHeroineFlg = false;
            }

            this.baseFooterViewChangeClick(paramViewNumber);
        }
        // **************** circle4 ****************
        else if (paramViewNumber == 4) {
            this.commentCler();
            this.baseCharaLargeNo();
            this.bHeroineFlg = false;

            // 少女の恐怖処理
            if (this.talkNo >= 4 &&
                    !this.bHeroineFearFlg &&
                    !this.bAubeEyeFlg) {
                this.bHeroineFearFlg = true;
            }

            this.baseFooterViewChangeClick(paramViewNumber);
        }
        // **************** circle5 ****************
        else if (paramViewNumber == 5) {
            this.commentCler();
            this.baseCharaLargeNo();
            this.bHeroineFlg = false;

            // 少女の恐怖処理
            if (this.talkNo >= 4 &&
                    !this.bHeroineFearFlg &&
                    !this.bAubeEyeFlg) {
                this.bHeroineFearFlg = true;
            }

            this.baseFooterViewChangeClick(paramViewNumber);
        }
        // **************** circle6 ****************
        else if (paramViewNumber == 6) {
            this.commentCler();
            this.baseCharaLargeNo();
            // Here the base switch runs before the heroine logic, so the fear sequence starts on
            // an already displayed view 6.
            this.baseFooterViewChangeClick(paramViewNumber);

            // View 6 shows the heroine after she has moved. With fear armed and the eye not yet
            // placed, the scream plays only while bHeroineHimeiFlg is false (and this sets it),
            // and WaitForFear starts on each entry; otherwise she just gets face 1.
            if (this.bHeroineMoveFlg) {
                this.bHeroineFlg = true;
                // 少女が移動していてかつ少女の恐怖処理が起こっているかどうか
                if (this.bHeroineFearFlg && !this.bAubeEyeFlg) {
                    // 悲鳴SEがなっていなければ悲鳴SEを鳴らす
                    if (!this.bHeroineHimeiFlg) {
                        this.bHeroineHimeiFlg = true;
                        AudioManager.instance.Himei.Play();
                    }

                    // Started by name, so the string must equal the method name; a rename would
                    // break this without a compile error.
                    StartCoroutine("WaitForFear");
                }
                else {
                    this.largeFaceChange(1);
                }
            }
            else {
                this.bHeroineFlg = false;
            }
            this.bHeroineFlg = false;
        }
        // **************** circle7 ****************
        else if (paramViewNumber == 7) {
            // View 7 shows the first floor before clearing, then proceeds like the plain views.
            this.goFirstFloor.SetActive(true);
            this.commentCler();
            this.baseCharaLargeNo();
            this.bHeroineFlg = false;
            this.baseFooterViewChangeClick(paramViewNumber);
        }
        // **************** setting ****************
        else if (paramViewNumber == 8) {
            // The settings view only clears bubbles and the large character, then delegates to the
            // base switch.
            this.commentCler();
            this.baseCharaLargeNo();
            this.bHeroineFlg = false;
            this.baseFooterViewChangeClick(paramViewNumber);
        }
    }

    /// <summary>
    /// 少女の恐怖の値が入っているかどうか
    /// </summary>
    /// <returns>The for fear.</returns>
    private IEnumerator WaitForFear() {
        // For the two seconds of the fear sequence, colliders of held item icons are switched off;
        // only icons whose get flag is set are touched, and the same checks restore them
        // afterwards.
        if (this.bGumGetFlg) {
            // アイテムアイコン：ボンド
            this.bcIconGum.enabled = false;
        }
        if (this.bDriverGetFlg) {
            // アイテムアイコン：ドライバー
            this.bcIconDriver.enabled = false;
        }
        if (this.bAubeGetFlg) {
            // アイテムアイコン：人形の瞳（被写体）
            this.bcIconAube0.enabled = false;
        }
        this.goFooterBtnLeft.SetActive(false);
        this.goFooterBtnRight.SetActive(false);
        // The fear bubble is shown and shaken, but its collider and the toilet's stay off until
        // the wait ends, so neither can be tapped during the shake.
        this.goStage7_fukidashi6.SetActive(true);
        this.goStage7_fukidashi6.GetComponent<BoxCollider>().enabled = false;
        this.goToiletTouch.GetComponent<BoxCollider>().enabled = false;
        this.goText2.SetActive(true);
        // iTween.Hash takes alternating keys and values; here 0.01 is the shake amount on both x
        // and y, with other settings left to iTween defaults.
        iTween.ShakePosition(
                this.goStage7_fukidashi6,
                iTween.Hash(
                        "x", 0.01,
                        "y", 0.01));
        // After the wait the large heroine stops taking taps, her face switches to variant 3, and
        // everything disabled above is enabled again.
        yield return new WaitForSeconds(2.0f);
        this.goCharaLarge.GetComponent<BoxCollider>().enabled = false;
        this.largeFaceChange(3);
        this.goStage7_fukidashi6.GetComponent<BoxCollider>().enabled = true;
        this.goToiletTouch.GetComponent<BoxCollider>().enabled = true;
        if (this.bGumGetFlg) {
            // アイテムアイコン：ボンド
            this.bcIconGum.enabled = true;
        }
        if (this.bDriverGetFlg) {
            // アイテムアイコン：ドライバー
            this.bcIconDriver.enabled = true;
        }

        if (this.bAubeGetFlg) {
            // アイテムアイコン：人形の瞳（被写体）
            this.bcIconAube0.enabled = true;
        }
        this.goFooterBtnLeft.SetActive(true);
        this.goFooterBtnRight.SetActive(true);
        // Nothing else in this class activates the blind touch object, so here the blind becomes
        // reachable only after the fear sequence has run.
        this.goBlindTouch.SetActive(true);
    }
    #endregion

    /// <summary>
    /// コメント自由枠処理
    /// </summary>
    /// <param name="argumentArr">引数配列</param>
    private void comment(string[] argumentArr) {
        // コメント処理番号
        int commentCount = int.Parse(argumentArr[0]);
        // コメント対象
        string commentType = argumentArr[1];

        //コメント認識フラグがたっている場合は処理を行わない
        if (this.bCommentFlg) {
            return;
        }
        // Stage bubbles are cleared before the flag is set, so a new bubble never stacks on an old
        // one; int.Parse above throws FormatException when the first argument is not a number.
        this.commentClerStage();
        if (!this.bCommentFlg) {
            AudioManager.instance.Button.Play();
            // コメント認識flgを立てる
            this.bCommentFlg = true;
            // 少女全体を表示する
            this.goCharaAll.SetActive(true);
            // commentType picks the object; an unknown type matches no case and leaves only the
            // button sound, the raised flag and the shown heroine.
            switch (commentType) {
            //-------------------- 扉 --------------------
            case "Door":
                this.goBg1_fukidashi1.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- 穴 --------------------
            case "Hole":
                // The hole has three outcomes: with the doll's eye chosen and bAubeEyeFlg set by
                // eyeTouch, comment number 7 plays the set sound and starts the ending sequence
                // while any other number shows the hint bubble; the eye chosen without that flag
                // shows the same hint; no eye chosen plays the door sound and shows the door
                // bubble.
                if (this.bItemChoiceAubeFlg && this.bAubeEyeFlg) {
                    if (commentCount == 7) {
                        AudioManager.instance.AubeSet.Play();
                        // Started by name; the string must stay equal to WaitForAube.
                        StartCoroutine("WaitForAube");
                    }
                    else {
                        this.goStage1_fukidashi4.SetActive(true);
                        this.goText1.SetActive(true);
                        this.faceChange(1);
                    }
                }
                else if (this.bItemChoiceAubeFlg) {
                    this.goStage1_fukidashi4.SetActive(true);
                    this.goText1.SetActive(true);
                    this.faceChange(1);
                }
                else {
                    AudioManager.instance.Door.Play();
                    this.goStage1_fukidashi1.SetActive(true);
                    this.goText1.SetActive(true);
                    this.faceChange(1);
                }
                break;
            //-------------------- complete --------------------
            case "CompAube":
                this.goStage2_fukidashi12.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- close --------------------
            case "Cupboard":
                this.goBg1_fukidashi3.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- close --------------------
            case "Sink":
                this.goBg4_fukidashi1.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- close --------------------
            case "Refrigerator":
                this.goBg4_fukidashi2_2.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- close --------------------
            case "BathRoomDoor":
                this.goBg5_fukidashi1.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- toilet --------------------
            case "Toilet":
                this.goBg6_fukidashi1.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- umbrella --------------------
            case "Umbrella":
                this.goBg1_fukidashi2.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                break;
            //-------------------- heroine --------------------
            case "Heroine":
                // talkNo counts every heroine tap and is never lowered here, so the switch below
                // handles talks 1 to 4 and the three checks above handle 5 and later. Trace: tap 3
                // sets bHeroineMoveFlg and shows bubble 4; tap 5 with fear armed and no eye shows
                // bubble 6 with face 3; with the eye placed but fear never armed, none of the
                // three checks fire and only the text panel appears.
                this.talkNo++;
                if (this.talkNo >= 5 &&
                        !this.bHeroineFearFlg &&
                        !this.bAubeEyeFlg) {
                    this.goStage7_fukidashi5.SetActive(true);
                    this.largeFaceChange(4);
                }
                if (this.talkNo >= 5 &&
                        this.bHeroineFearFlg &&
                        !this.bAubeEyeFlg) {
                    this.goStage7_fukidashi6.SetActive(true);
                    this.largeFaceChange(3);
                }
                if (this.talkNo >= 5 &&
                        this.bHeroineFearFlg &&
                        this.bAubeEyeFlg) {
                    this.goStage7_fukidashi3.SetActive(true);
                    this.largeFaceChange(1);
                }
                switch (this.talkNo) {
                case 1:
                    this.goStage7_fukidashi3.SetActive(true);
                    this.largeFaceChange(1);
                    // During talks 1 to 3 the doll cannot be tapped; commentCler enables it again.
                    this.goDoll.GetComponent<BoxCollider>().enabled = false;
                    break;
                case 2:
                    this.goStage7_fukidashi3.SetActive(true);
                    this.largeFaceChange(1);
                    this.goDoll.GetComponent<BoxCollider>().enabled = false;
                    break;
                case 3:
                    this.goStage7_fukidashi4.SetActive(true);
                    this.largeFaceChange(4);
                    this.bHeroineMoveFlg = true;
                    this.goDoll.GetComponent<BoxCollider>().enabled = false;
                    break;
                case 4:
                    this.goStage7_fukidashi5.SetActive(true);
                    this.largeFaceChange(4);
                    break;
                }
                // Every heroine tap ends with the text panel shown and her collider off until
                // commentCler runs.
                this.goText2.SetActive(true);
                this.goCharaLarge.GetComponent<BoxCollider>().enabled = false;
                break;
            }
        }
    }

    /// <summary>
    /// Ending sequence for the hole: footer arrows and held Gum and Driver icons are locked, the
    /// finished doll is shown, the eye icon and its button component go to costItemIcon, and view 1
    /// shakes for two seconds before the final bubble and the escape flag. Nothing here unlocks the
    /// icons or arrows again.
    /// </summary>
    private IEnumerator WaitForAube() {
        if (this.bGumGetFlg) {
            // アイテムアイコン：ボンド
            this.bcIconGum.enabled = false;
        }
        if (this.bDriverGetFlg) {
            // アイテムアイコン：ドライバー
            this.bcIconDriver.enabled = false;
        }
        this.goFooterBtnLeft.SetActive(false);
        this.goFooterBtnRight.SetActive(false);
        this.goAube7Comp.SetActive(true);
        this.costItemIcon(
                this.goIconAube0,
                this.itemIconAube0Gbm);
        // A horizontal shake of view 1 only, 0.01 units, with iTween defaults for duration.
        iTween.ShakePosition(
                this.goPanelView1,
                iTween.Hash(
                        "x", 0.01));
        yield return new WaitForSeconds(2.0f);
        this.goStage7_fukidashi8.SetActive(true);
        this.goText2.SetActive(true);
        this.faceChange(1);
        // Runs after the wait, so the escape flag is set only once the two-second shake is over.
        this.setEscapeFlg(true);
    }

    /// <summary>
    /// ロングコメント
    /// </summary>
    /// <param name="textype">コメント種類</param>
    private void longComment(string textype) {
        // Only "stage1_fukidashi2" is handled: it swaps the first door bubble for the second; any
        // other string does nothing.
        switch (textype) {
        // ---------- 扉のディレクション ----------
        case "stage1_fukidashi2":
            this.goStage1_fukidashi1.SetActive(false);
            this.goStage1_fukidashi2.SetActive(true);
            break;
        }
    }

    private void preEyeTouch() {
        // Runs at most once, because bEyeSetFlg is set inside, and only before the eye has been
        // placed; it plays two sounds, shows the eye and starts looping shakes on the eye and on
        // view 6.
        if (!this.bAubeEyeFlg && !this.bEyeSetFlg) {
            this.bEyeSetFlg = true;
            AudioManager.instance.Blind.Play();
            AudioManager.instance.Heart2.Play();
            this.goZmBlindEyeSet.SetActive(true);
            this.goZmBlindEye.SetActive(true);
            iTween.ShakePosition(
                    this.goZmBlindEye,
                    iTween.Hash(
                            "x", 0.01,
                            "looptype", iTween.LoopType.loop));
            iTween.ShakePosition(
                    this.goPanelView6,
                    iTween.Hash(
                            "x", 0.01,
                            "looptype", iTween.LoopType.loop));
        }
    }

    private void eyeTouch() {
        // Placing the eye needs the doll's eye item chosen and bAubeEyeFlg still false; any other
        // case returns with no effect.
        if (this.bItemChoiceAubeFlg && !this.bAubeEyeFlg) {
            AudioManager.instance.Heart2.Stop();
            AudioManager.instance.Aube.Play();
            // The coroutine body up to its first wait runs right here, before the flag on the next
            // line is set.
            StartCoroutine(WaitForTime());
            this.bAubeEyeFlg = true;
            // Starts a looping shake on view 6 with an x amount of 0, after the 0.01 loop started
            // by preEyeTouch.
            iTween.ShakePosition(
                    this.goPanelView6,
                    iTween.Hash(
                            "x", 0,
                            "looptype", iTween.LoopType.loop));
        }
        else {
            return;
        }
    }

    private IEnumerator WaitForTime() {
        // Eye-placing sequence: zoom objects are hidden, item icons, footer arrows and the
        // zoom-out button are locked, and the icon and zoom sprites switch to their stage-7 doll
        // art while the doll fades in. After two seconds bubble 7 replaces bubble 6 and the
        // zoom-out button comes back wired to zoomEndClick with type "Aube", whose Aube case
        // enables the Gum and Driver icons again.
        this.zmObjAllNoneActive();
        if (this.bGumGetFlg) {
            // アイテムアイコン：ボンド
            this.bcIconGum.enabled = false;
        }
        if (this.bDriverGetFlg) {
            // アイテムアイコン：ドライバー
            this.bcIconDriver.enabled = false;
        }
        if (this.bAubeGetFlg) {
            // アイテムアイコン：人形の瞳（被写体）
            this.bcIconAube0.enabled = false;
        }
        this.goFooterBtnLeft.SetActive(false);
        this.goFooterBtnRight.SetActive(false);
        this.goFooterZmOutBtn.SetActive(false);
        this.goPanelZoom.SetActive(true);
        this.uisItemIconAube0Img.spriteName = "itemicon_aube7";
        this.uisgoZmAubeImg.spriteName = "item_stage7_aube";
        // AubeScreen is started without waiting on it, so its fade keeps going past the two-second
        // wait below.
        StartCoroutine(AubeScreen());
        // The zoomed doll cannot be tapped during or after this sequence.
        this.goZmAube.GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(2.0f);
        this.goZmBlindEye.SetActive(false);
        this.goStage7_fukidashi7.SetActive(true);
        this.goStage7_fukidashi6.SetActive(false);
        this.goText2.SetActive(true);
        this.faceChange(1);
        this.goFooterZmOutBtn.SetActive(true);
        this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
        this.gbmFooterZmOutBtn.strArgument = "Aube";
        // Copies the eye icon's slot number onto the zoom-out button; zoomEndClick's Aube case
        // clears the slot background named by its int argument.
        this.gbmFooterZmOutBtn.intArgument = this.itemIconAube0Gbm.intArgument;
    }

    /// <summary>
    /// Fades the zoomed doll in by adding 0.004 to alpha per frame, not per second: 1.0 / 0.004 is
    /// 250 frames, about 4.2 seconds at 60 fps or 8.3 at 30. The opaque colour set first is
    /// overwritten with alpha 0.004 before the first yield, so it is never drawn.
    /// </summary>
    private IEnumerator AubeScreen() {
        // Started by name and not awaited, so the flash runs alongside the fade.
        StartCoroutine("playFlashBg");
        UIWidget m_uiwgoAube = this.goZmAubeImg.GetComponent<UIWidget>();
        m_uiwgoAube.color = new Color(1, 1, 1, 1);
        float Alphavalue = 0;
        double waited = 0;
        this.goZmAube.SetActive(true);

        // Float steps of 0.004 can land just below or above 1.0, so the loop ends after about 250
        // or 251 frames and the final alpha may slightly exceed 1.
        while (1.0f >= Alphavalue) {
            waited += Time.deltaTime;
            Alphavalue += 0.004f;
            m_uiwgoAube.color = new Color(1, 1, 1, Alphavalue);
            yield return 0;
        }
    }

    #region ズームイン・アウト処理
    /// <summary>
    /// ズームイン処理
    /// </summary>
    /// <param name="argumentArr">配列</param>
    private void zoomStartClick(string[] argumentArr) {
        // 写真（ズーム画面遷移画面表示）
        int commentCount = int.Parse(argumentArr[0]);
        // 部位
        string zoomType = argumentArr[1];

        // Clears bubbles and the large heroine and drops bHeroineFlg; zoomEndClick decides later
        // whether she comes back.
        this.commentCler();
        this.baseCharaLargeNo();
        this.bHeroineFlg = false;
        // ズーム画面を取りあえず非表示（引数の画面以外を非表示）
        this.zmObjAllNoneActive();

        // ふきだしを表示する前に横に少女が出るのでここで表示する
        this.goCharaAll.SetActive(true);
        // Floors are hidden while zoomed and shown again by zoomEndClick.
        this.goFirstFloor.SetActive(false);
        this.goSecondfloor.SetActive(false);
        // charTextReset runs only when bIsZoom is already set on entry, that is when one zoom
        // replaces another.
        if (this.bIsZoom) {
            this.charTextReset();
        }
        this.commentClerStage();
        // The base zoom step runs after all zoom objects are hidden and before the case below
        // shows this zoom's objects.
        this.baseZoomStartClick(zoomType, commentCount);
        switch (zoomType) {
        // -------------------- 人形の瞳
        case "Aube":
            // Once the eye is owned, its zoom shows the second background and its collider is off
            // so it cannot be picked up again; the bubble depends on whether it has been placed at
            // the blind.
            if (this.bAubeGetFlg) {
                this.goZmBg2.SetActive(true);
                this.goZmAube.GetComponent<BoxCollider>().enabled = false;
            }
            this.goZmAube.SetActive(true);

            if (this.bAubeEyeFlg) {
                this.goStage7_fukidashi7.SetActive(true);
            }
            else {
                this.goStage7_fukidashi2.SetActive(true);
            }
            this.goText2.SetActive(true);
            this.faceChange(1);
            break;
        // -------------------- ボンド
        case "Gum":
            if (this.bGumGetFlg) {
                this.goZmBg2.SetActive(true);
                this.goZmGum.GetComponent<BoxCollider>().enabled = false;
            }
            this.goZmGum.SetActive(true);
            this.goStage5_fukidashi2.SetActive(true);
            this.goText2.SetActive(true);
            this.faceChange(1);
            break;
        // -------------------- ドライバー
        case "Driver":
            if (this.bDriverGetFlg) {
                this.goZmBg2.SetActive(true);
                this.goZmDriver.GetComponent<BoxCollider>().enabled = false;
            }
            this.goZmDriver.SetActive(true);
            this.goStage7_fukidashi1.SetActive(true);
            this.goText2.SetActive(true);
            this.faceChange(1);
            break;
        // -------------------- たて写真
        case "Photo":
            this.goZmPhoto.SetActive(true);
            this.goItem_Photo_fukidashi.SetActive(true);
            this.goText1.SetActive(true);
            this.goCharaSmall.SetActive(true);
            this.goFace1.SetActive(true);
            break;
        // -------------------- 冷蔵庫のナンバーロック
        case "RefrigeratorNumber_s7":
            // bIsRefrigeratorOpen, set by openRefrigerator_s7, makes later visits skip the dial
            // and show the open refrigerator.
            if (this.bIsRefrigeratorOpen) {
                this.goZmRefrigeratorNumber.SetActive(false);
                this.goZmRefrigeraror.SetActive(true);
                this.goBg4_fukidashi3.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
            }
            else {
                this.goZmRefrigeratorNumber.SetActive(true);
                this.goBg4_fukidashi2.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
            }
            break;
        // -------------------- 棚の人形
        case "Cabinet":
            // The cabinet zoom hides goFiestRoomOnUnder, which zoomEndClick turns back on, and
            // shows the doll model only until the eye is taken.
            this.goFiestRoomOnUnder.SetActive(false);
            if (!this.bAubeGetFlg) {
                this.goZmCabinet.SetActive(true);
                this.goAube.SetActive(true);
            }
            else {
                this.goZmCabinet.SetActive(true);
            }
            this.goBg8_fukidashi1.SetActive(true);
            this.goText1.SetActive(true);
            this.faceChange(1);
            break;
        // -------------------- カーテン
        case "Blind":
            // The blind zoom has three states: eye not yet touched (no set image), touched by
            // preEyeTouch (set image shown), and placed (set image shown, loose eye hidden); no
            // bubble or face change happens here.
            if (!this.bAubeEyeFlg) {
                this.goZmBlind.SetActive(true);
                if (this.bEyeSetFlg) {
                    this.goZmBlindEyeSet.SetActive(true);
                }
                else {
                    this.goZmBlindEyeSet.SetActive(false);
                }
            }
            else {
                this.goZmBlind.SetActive(true);
                this.goZmBlindEyeSet.SetActive(true);
                this.goZmBlindEye.SetActive(false);
            }
            break;
        }
    }

    /// <summary>
    /// ダブル
    /// </summary>
    /// <param name="argumentArr">配列</param>
    private void zoomDoubleStartClick(string[] argumentArr) {
        // 写真（ズーム画面遷移画面表示）
        int commentCount = int.Parse(argumentArr[0]);
        // 部位
        string zoomType = argumentArr[1];

        // Second-level zoom opened from inside a zoom: unlike zoomStartClick it does not clear
        // bubbles or hide zoom objects first, and each handled case rewires the footer zoom-out
        // button to zoomDoubleEndClick so backing out returns to the first zoom instead of the
        // room.
        this.baseZoomStartClick(zoomType, commentCount);
        switch (zoomType) {
        case "Aube":
            // An owned eye returns early, after the base zoom step above has already run.
            if (!this.bAubeGetFlg) {
                this.goZmBg2.SetActive(true);
                this.goZmAube.SetActive(true);
                this.goBg8_fukidashi1.SetActive(false);
                this.goStage7_fukidashi2.SetActive(true);
                this.goText2.SetActive(true);
                this.faceChange(1);
                this.itemIconGbmChange(
                        this.gbmFooterZmOutBtn,
                        commentCount,
                        zoomType,
                        "zoomDoubleEndClick");
            }
            else {
                return;
            }
            break;
        //--------------------ドライバー--------------------
        case "Driver":
            // Unlike the Aube and Photo cases, Driver has no ownership check and clears all base
            // bubbles instead of hiding one.
            this.goZmBg2.SetActive(true);
            this.goZmDriver.SetActive(true);
            this.commentBaseCler();
            this.goStage7_fukidashi1.SetActive(true);
            this.goText2.SetActive(true);
            this.faceChange(1);
            this.itemIconGbmChange(
                    this.gbmFooterZmOutBtn,
                    commentCount,
                    zoomType,
                    "zoomDoubleEndClick");
            break;
        //--------------------写真--------------------
        case "Photo":
            // The photo can be zoomed only before itemGet sets bPhoto4GetFlg.
            if (!this.bPhoto4GetFlg) {
                this.goZmBg2.SetActive(true);
                this.goZmPhoto.SetActive(true);
                this.goBg4_fukidashi3.SetActive(false);
                this.goItem_Photo_fukidashi.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
                this.itemIconGbmChange(
                        this.gbmFooterZmOutBtn,
                        commentCount, 
                        zoomType, 
                        "zoomDoubleEndClick");
            }
            else {
                return;
            }
            break;
        }
    }

    /// <summary>
    /// ズームアウト処理
    /// </summary>
    /// <param name="argumentArr">引数配列</param>
    private void zoomEndClick(string[] argumentArr) {
        // 写真（ズーム画面遷移画面表示）
        int commentCount = int.Parse(argumentArr[0]);
        // 部位
        string zoomType = argumentArr[1];

        // Leaving a zoom: base handling runs first, then every zoom object and bubble is cleared
        // and the heroine's large display is rebuilt for the current view.
        this.baseZoomEndClick(zoomType, commentCount);
        // ------------------ズームモデルなしにしちゃう--------------------
        this.zmObjAllNoneActive();
        this.commentCler();
        this.charTextReset();
        // The heroine reappears with face 1 on view 3 before she moves and on view 6 after;
        // bHeroineFlg records that she is shown. Trace: panel 6, bHeroineMoveFlg true and
        // bHeroineFlg false give face 1 and set the flag.
        if (
                this.panelViewNumber == 3 && 
                !this.bHeroineFlg && 
                !this.bHeroineMoveFlg) 
        {
            this.largeFaceChange(1);
            this.bHeroineFlg = true;
        }
        if (this.panelViewNumber == 6 && !this.bHeroineFlg && this.bHeroineMoveFlg) {
            this.largeFaceChange(1);
            this.bHeroineFlg = true;
        }

        // From talk 3 on, view 3 no longer shows her: face 0 and a false bHeroineFlg override the
        // first check.
        if (this.talkNo >= 3 && this.panelViewNumber == 3) {
            this.largeFaceChange(0);
            this.bHeroineFlg = false;
        }
        // Leaving a zoom also ends the chosen item: its slot background is cleared, its icon
        // returns to itemChoiceOn and its choice flag drops; an empty or unknown type skips this.
        switch (zoomType) {
        //--------------------アイテム被写体--------------------
        case "Aube":
            this.chgItemChoiceBg(false, commentCount);
            this.goZmAube.SetActive(false);
            this.itemIconAube0Gbm.functionName = "itemChoiceOn";
            this.bItemChoiceAubeFlg = false;
            // Only the Aube case enables the Gum and Driver icon colliders that WaitForTime and
            // WaitForAube switched off.
            if (this.bGumGetFlg) {
                // アイテムアイコン：ボンド
                this.bcIconGum.enabled = true;
            }
            if (this.bDriverGetFlg) {
                // アイテムアイコン：ドライバー
                this.bcIconDriver.enabled = true;
            }
            break;
        //--------------------ボンド--------------------
        case "Gum":
            this.chgItemChoiceBg(false, commentCount);
            this.goZmGum.SetActive(false);
            this.itemIconGumGbm.functionName = "itemChoiceOn";
            this.bItemChoiceGumFlg = false;
            break;
        //--------------------ドライバー--------------------
        case "Driver":
            this.chgItemChoiceBg(false, commentCount);
            this.goZmDriver.SetActive(false);
            this.itemIconDriverGbm.functionName = "itemChoiceOn";
            this.bItemChoiceDriverFlg = false;
            break;
        }
        // If the checks above showed the heroine, bubbles are cleared once more and face 1 is set.
        if (this.bHeroineFlg) {
            this.commentCler();
            this.baseCharaLargeNo();

            this.largeFaceChange(1);
        }

        // 棚の人形のBoxコライダーを起動
        if (!this.goIconAube0.GetComponent<BoxCollider>().enabled) {
            this.goIconAube0.GetComponent<BoxCollider>().enabled = true;
        }

        // ボンドのBoxコライダーを起動
        if (!this.goIconGum.GetComponent<BoxCollider>().enabled) {
            this.goIconGum.GetComponent<BoxCollider>().enabled = true;
        }

        // ドライバーのBoxコライダーを起動
        if (!this.goIconDriver.GetComponent<BoxCollider>().enabled) {
            this.goIconDriver.GetComponent<BoxCollider>().enabled = true;
        }

        // Restores the floors and the cabinet overlay hidden by zoomStartClick.
        this.goFirstFloor.SetActive(true);
        this.goSecondfloor.SetActive(true);
        this.goFiestRoomOnUnder.SetActive(true);

        // commentCler showed the footer arrows; views 7 and 8 hide them again.
        if (this.panelViewNumber == 7 || this.panelViewNumber == 8) {
            this.goFooterBtnLeft.SetActive(false);
            this.goFooterBtnRight.SetActive(false);
        }
    }

    /// <summary>
    /// ズームアウト処理
    /// </summary>
    /// <param name="argumentArr">引数配列</param>
    private void zoomDoubleEndClick(string[] argumentArr) {
        // 写真（ズーム画面遷移画面表示）
        int commentCount = int.Parse(argumentArr[0]);
        // 部位
        string zoomType = argumentArr[1];

        // Back from a second-level zoom to its parent: the driver returns to the drawer, the eye
        // to the cabinet and the photo to the refrigerator bubble, and the zoom-out button is
        // rewired to zoomEndClick so the next press leaves the zoom entirely.
        this.goZmBg2.SetActive(false);
        this.commentClerStage();
        switch (zoomType) {
        //--------------------ドライバー--------------------
        case "Driver":
            // The loose driver model shows only while the driver has not been taken; the doll case
            // below does the same with the eye.
            if (this.bDriverGetFlg) {
                this.goDriver.SetActive(false);
            }
            else {
                this.goDriver.SetActive(true);
            }
            this.goZmDriver.SetActive(false);
            this.goZmDrawer.SetActive(true);
            this.goBg7_fukidashi2.SetActive(true);
            this.goText1.SetActive(true);
            this.faceChange(1);
            this.itemIconGbmChange(
                    this.gbmFooterZmOutBtn,
                    commentCount,
                    zoomType,
                    "zoomEndClick");
            break;
        case "Aube":
            if (this.bAubeGetFlg) {
                this.goAube.SetActive(false);
            }
            else {
                this.goAube.SetActive(true);
            }
            this.goZmAube.SetActive(false);
            this.goZmCabinet.SetActive(true);
            this.goBg8_fukidashi1.SetActive(true);
            this.goText1.SetActive(true);
            this.faceChange(1);
            this.itemIconGbmChange(
                    this.gbmFooterZmOutBtn,
                    commentCount,
                    zoomType,
                    "zoomEndClick");
            break;
        case "Photo":
            this.goZmPhoto.SetActive(false);
            this.goBg4_fukidashi3.SetActive(true);
            this.goItem_Photo_fukidashi.SetActive(false);
            this.goText1.SetActive(true);
            this.goCharaSmall.SetActive(true);
            this.goFace1.SetActive(true);
            // Photo changes only the handler name, unlike the two cases above that go through
            // itemIconGbmChange.
            this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
            break;
        }
    }

    private void itemGet(string itemType) {
        // Picks an item up from a zoom. The photo always goes to slot 0; other items take the slot
        // returned by itemGetNo, which both positions the icon and is passed to its button.
        AudioManager.instance.Item.Play();
        int itemIconNumber;
        if (itemType == "Photo") {
            itemIconNumber = 0;
        }
        else {
            // どこのスロットにアイテムアイコンがセットするか
            itemIconNumber = this.itemGetNo();
        }
        // On view 3 the heroine is shown with face 1 if she is not already.
        if (this.panelViewNumber == 3 && !this.bHeroineFlg) {
            this.largeFaceChange(1);
            this.bHeroineFlg = true;
        }
        switch (itemType) {
        //--------------------人形の瞳--------------------
        case "Aube":
            this.commentCler();
            // 遷移した先で状態を保持する
            this.bAubeGetFlg = true;
            // 写真（ズーム画面遷移画面表示）
            this.goZmBg2.SetActive(false);
            // 写真モデル（ズーム）
            this.goAube.SetActive(false);
            // アイテム獲得用モデルを表示
            this.goIconAube0.SetActive(true);
            // どこのスロットにアイテムアイコンがセットするか
            this.itemIconPosition(this.goIconAube0,
                    itemIconNumber);

            // アイテムアイコンに付けられたコンポーネント：パラメータ引数初期化
            this.itemIconGbmChange(this.itemIconAube0Gbm,
                    itemIconNumber,
                    itemType,
                    "itemChoiceOn");
            // 写真（ズーム画面遷移画面非表示）
            this.goAube.SetActive(false);

            // 縦写真（ズーム画面遷移画面非表示）
            this.goZmAube.SetActive(false);
            this.commentBaseCler();
            this.goBg8_fukidashi1.SetActive(true);
            this.goText1.SetActive(true);
            this.faceChange(1);
            // For the eye the zoom-out button gets an empty type, so zoomEndClick's switch matches
            // no case and the new icon's selection state is left alone.
            this.itemIconGbmChange(
                    this.gbmFooterZmOutBtn,
                    itemIconNumber,
                    string.Empty,
                    "zoomEndClick");
            // 受け取ったら少女フッターボタン隠しておく
            this.goFooterBtnLeft.SetActive(false);
            this.goFooterBtnRight.SetActive(false);
            break;
        //--------------------ドライバー--------------------
        case "Driver":
            this.commentCler();
            // 遷移した先で状態を保持する
            this.bDriverGetFlg = true;

            // 棚の中のドライバーのモデルを非表示
            this.goDriver.SetActive(false);

            // 縦写真（ズーム画面遷移画面非表示）
            this.goZmDriver.SetActive(false);
            this.goIconDriver.SetActive(true);
            this.itemIconGbmChange(this.itemIconDriverGbm,
                    itemIconNumber,
                    itemType,
                    "itemChoiceOn");

            // どこのスロットにアイテムアイコンがセットするか
            this.itemIconPosition(this.goIconDriver,
                    itemIconNumber);


            // 写真（ズーム画面遷移画面非表示）
            this.goZmBg2.SetActive(false);
            // The driver pickup sets only the zoom-out handler name and shows the drawer bubble,
            // leaving the footer arrows hidden until a comment clear.
            this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
            this.commentClerStage();
            this.goBg7_fukidashi2.SetActive(true);
            this.goText1.SetActive(true);
            this.faceChange(1);
            this.goFooterBtnLeft.SetActive(false);
            this.goFooterBtnRight.SetActive(false);
            break;
        //--------------------ボンド--------------------
        case "Gum":
            // Only the Gum case calls baseZoomEndItemGet, and does so before clearing comments.
            this.baseZoomEndItemGet();
            this.commentCler();
            // 遷移した先で状態を保持する
            this.bGumGetFlg = true;

            // ボンドのモデルを非表示
            this.goGum.SetActive(false);

            // 縦写真（ズーム画面遷移画面非表示）
            this.goZmGum.SetActive(false);
            this.goIconGum.SetActive(true);
            this.itemIconGbmChange(this.itemIconGumGbm,
                    itemIconNumber,
                    itemType,
                    "itemChoiceOn");

            // どこのスロットにアイテムアイコンがセットするか
            this.itemIconPosition(this.goIconGum,
                    itemIconNumber);
            break;
        //--------------------写真--------------------
        case "Photo":
            // 写真獲得音
            AudioManager.instance.Photo.Play();

            // 写真の獲得フラグ（サムネイルとしての役割）
            PlayerPrefs.SetInt("photoGetNo4", 1);
            // The photo flag goes to PlayerPrefs under photoGetNo4, so it persists across
            // sessions; bPhoto4GetFlg, set last, blocks zooming the photo again and keeps it out
            // of the refrigerator.
            this.goIconPhoto.SetActive(true);
            // 冷蔵庫の中にある写真を非表示
            this.goPhotoIni.SetActive(false);
            // 写真（ズーム画面遷移画面非表示）
            this.goZmBg2.SetActive(false);

            // 縦写真（ズーム画面遷移画面非表示）
            this.goZmPhoto.SetActive(false);
            this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
            this.goItem_Photo_fukidashi.SetActive(false);
            this.goBg4_fukidashi3.SetActive(true);
            this.goItem_Photo_fukidashi.SetActive(false);
            this.goText1.SetActive(true);
            this.faceChange(1);
            this.bPhoto4GetFlg = true;
            break;
        }
    }
    #endregion

    #region アイテムチョイス
    /// <summary>
    /// 全てのズームの画面を非表示
    /// </summary>
    private void zmObjAllNoneActive() {
        // ★常駐物は親クラスの関数内でやっているのでそれ以外をここで
        this.baseZmObjAllNoneActive();
        // Stage objects hidden on top of what the base hides, so zoomStartClick and zoomEndClick
        // start and end with none of them showing.
        this.goZmAube.SetActive(false);
        this.goZmAube7.SetActive(false);
        this.goZmGum.SetActive(false);
        this.goZmDriver.SetActive(false);
        this.goZmCabinet.SetActive(false);
        this.goZmBlind.SetActive(false);
        this.goZmBlindEyeSet.SetActive(false);
    }

    /// <summary>
    /// アイテムチョイスようのメソッド
    /// </summary>
    /// <param name="argumentArr">引数配列</param>
    private void itemChoiceOn(string[] argumentArr) {
        // Selecting an item icon: the previous choice is undone, the tapped slot's background is
        // highlighted, and the icon's handler becomes zoomStartClick, so a second tap on the same
        // icon zooms into the item.
        AudioManager.instance.ItemSelect.Play();
        // 写真（ズーム画面遷移画面表示）
        int commentCount = int.Parse(argumentArr[0]);
        // 部位
        string zoomType = argumentArr[1];

        // Other types return after the select sound has already played.
        if (zoomType != "Aube" &&
                zoomType != "Gum" &&
                zoomType != "Driver") {
            return;
        }

        // ON中のアイテムの場所を保持する変数
        int onFlgNumber = 0;
        //アイテムボタン求値用変数
        int itemButtonCount = 0;

        // フラグがONになっているか
        if (!this.bIsZoom) {
            // ALLスロット中にアイテムチョイスしているものを探る処理
            if (this.bItemChoiceAubeFlg) {
                // Outside a zoom the flags show which item is chosen; if several were set the last
                // match wins (Driver over Gum over Aube), and onFlgNumber only records that one
                // was chosen.
                onFlgNumber = 1;
                this.bItemChoiceAubeFlg = false;
                this.itemIconAube0Gbm.functionName = "itemChoiceOn";
            }
            if (this.bItemChoiceGumFlg) {
                onFlgNumber = 2;
                this.bItemChoiceGumFlg = false;
                this.itemIconGumGbm.functionName = "itemChoiceOn";
            }
            if (this.bItemChoiceDriverFlg) {
                onFlgNumber = 3;
                this.bItemChoiceDriverFlg = false;
                this.itemIconDriverGbm.functionName = "itemChoiceOn";
            }

        }
        else {
            // ズーム中

            if (this.itemIconAube0Gbm.functionName != string.Empty) {
                // Inside a zoom every icon whose handler name is not empty has its slot background
                // cleared by its own slot number and returns to itemChoiceOn; onFlgNumber stays 0
                // here, so the other-background step below is skipped.
                chgItemChoiceBg(false, this.itemIconAube0Gbm.intArgument);
                this.itemIconAube0Gbm.functionName = "itemChoiceOn";
                this.bItemChoiceAubeFlg = false;
            }
            if (this.itemIconGumGbm.functionName != string.Empty) {
                chgItemChoiceBg(false, this.itemIconGumGbm.intArgument);
                this.itemIconGumGbm.functionName = "itemChoiceOn";
                this.bItemChoiceGumFlg = false;
            }
            if (this.itemIconDriverGbm.functionName != string.Empty) {
                chgItemChoiceBg(false, this.itemIconDriverGbm.intArgument);
                this.itemIconDriverGbm.functionName = "itemChoiceOn";
                this.bItemChoiceDriverFlg = false;
            }
        }
        if (onFlgNumber != 0) {
            ofItemIconChoiceOtherBg(commentCount);
        }
        // Highlights the tapped slot; commentCount is the slot number sent by the icon.
        chgItemChoiceBg(true, commentCount);

        switch (zoomType) {
        //--------------------アイテム被写体--------------------
        case "Aube":
            itemIconGbmChange(
                    this.itemIconAube0Gbm,
                    commentCount,
                    zoomType,
                    "zoomStartClick");
            // bItemChoiceAubeFlg, set next, is what the hole comment and eyeTouch check to see
            // whether the eye is chosen.
            this.itemIconAube0Gbm.arrFlg = true;
            // コスト検証用
            this.bItemChoiceAubeFlg = true;

            // ズーム中でアイテムアイコンを変更する場合
            if (this.bIsZoom) {
                itemIconGbmChange(
                        this.itemIconAube0Gbm,
                        commentCount,
                        zoomType,
                        "zoomStartClick");
                this.itemIconAube0Gbm.arrFlg = true;
            }
            break;
        //--------------------ボンド--------------------
        case "Gum":
            itemIconGbmChange(
                    this.itemIconGumGbm,
                    commentCount,
                    zoomType,
                    "zoomStartClick");
            this.itemIconGumGbm.arrFlg = true;
            this.bItemChoiceGumFlg = true;

            // ズーム中でアイテムアイコンを変更する場合
            if (this.bIsZoom) {
                itemIconGbmChange(
                        this.itemIconGumGbm,
                        commentCount,
                        zoomType,
                        "zoomStartClick");
                this.itemIconGumGbm.arrFlg = true;
            }
            break;
        //--------------------ドライバー--------------------
        case "Driver":
            itemIconGbmChange(
                    this.itemIconDriverGbm,
                    commentCount,
                    zoomType,
                    "zoomStartClick");
            this.itemIconDriverGbm.arrFlg = true;
            this.bItemChoiceDriverFlg = true;

            // ズーム中でアイテムアイコンを変更する場合
            if (this.bIsZoom) {
                itemIconGbmChange(
                        this.itemIconDriverGbm,
                        commentCount,
                        zoomType,
                        "zoomStartClick");
                this.itemIconDriverGbm.arrFlg = true;
            }
            break;
        }
    }

    #endregion

    #region クリア処理
    /// <summary>
    /// クリア時の挙動
    /// </summary>
    private void clearClick() {
        // 基底の処理を呼び出す。
        // その後に、Stage毎独自の処理を追加したい場合は
        // 以下に処理を追加する。
        this.baseClearClick();
    }
    #endregion

    #region 独自のエンターキーを押したときの処理
    /// <summary>
    /// if文のネストを浅くするために引用
    /// 冷蔵庫を開ける処理。
    /// </summary>
    protected void openRefrigerator_s7() {
        // 冷蔵庫のナンバーロックの番号が一致だったら
        if (this.iLockPanelInput1 == 3 &&
                this.iLockPanelInput2 == 9 &&
                this.iLockPanelInput3 == 1 &&
                this.iLockPanelInput4 == 1) {
            // Opening needs the dial at 3-9-1-1 and the SkullLight preference at 1;
            // PlayerPrefs.GetInt returns 0 for a missing key, so the right code alone does nothing
            // until that preference has been stored.
            if (PlayerPrefs.GetInt("SkullLight") == 1) {
                AudioManager.instance.Open.Play();
                // The photo is placed in the refrigerator only until it has been taken.
                if (!this.bPhoto4GetFlg) {
                    this.goPhotoIni.SetActive(true);
                }
                this.charTextReset();
                this.goZmRefrigeratorNumber.SetActive(false);
                this.goZmRefrigeraror.SetActive(true);
                // bIsRefrigeratorOpen makes zoomStartClick show the open refrigerator on later
                // visits.
                this.bIsRefrigeratorOpen = true;
                this.goBg4_fukidashi3.SetActive(true);
                this.goText1.SetActive(true);
                this.faceChange(1);
            }
        }
    }

    /// <summary>
    /// ロックパネルにて数値を入力した時の処理
    /// </summary>
    /// <param name="argumentArr">Argument arr.</param>
    protected void inputLockPanel(string[] argumentArr) {
        // Dial input: the first argument picks digit 1 to 4 and the second is "up" or "down"; any
        // other digit number or direction changes nothing after the dial sound.
        AudioManager.instance.Dial.Play();
        // 写真（ズーム画面遷移画面表示）
        int commentCount = int.Parse(argumentArr[0]);
        // 部位
        string zoomType = argumentArr[1];

        // 4桁目ボタンを上げる
        if (zoomType == "up") {
            // ボタンを増やす。
            // 9より大きな数になる場合は → 0 に変換。
            switch (commentCount) {
            case 1:
                // Wraps at iLockPanelMaxNum: with a maximum of 9, up on 9 gives 0 and up on 4
                // gives 5; the display sprite is named "number" plus the digit, such as "number0".
                if (this.iLockPanelInput1 >= this.iLockPanelMaxNum) {
                    this.iLockPanelInput1 = 0;
                }
                else {
                    this.iLockPanelInput1++;
                }
                this.uisgoZmLockDisp1.spriteName = "number" + this.iLockPanelInput1.ToString();
                // Every change rechecks the code, so the refrigerator opens the moment the last
                // digit lands on its value.
                openRefrigerator_s7();
                break;
            case 2:
                if (this.iLockPanelInput2 >= this.iLockPanelMaxNum) {
                    this.iLockPanelInput2 = 0;
                }
                else {
                    this.iLockPanelInput2++;
                }
                this.uisgoZmLockDisp2.spriteName = "number" + this.iLockPanelInput2.ToString();
                openRefrigerator_s7();
                break;
            case 3:
                if (this.iLockPanelInput3 >= this.iLockPanelMaxNum) {
                    this.iLockPanelInput3 = 0;
                }
                else {
                    this.iLockPanelInput3++;
                }
                this.uisgoZmLockDisp3.spriteName = "number" + this.iLockPanelInput3.ToString();
                openRefrigerator_s7();
                break;
            case 4:
                if (this.iLockPanelInput4 >= this.iLockPanelMaxNum) {
                    this.iLockPanelInput4 = 0;
                }
                else {
                    this.iLockPanelInput4++;
                }
                this.uisgoZmLockDisp4.spriteName = "number" + this.iLockPanelInput4.ToString();
                openRefrigerator_s7();
                break;
            }
        }
        // 4桁目ボタンを下げる
        else if (zoomType == "down") {
            // ボタンを減らす。
            // 0より小さな数になる場合は → 9 に変換。
            switch (commentCount) {
            case 1:
                // Wraps the other way: down on 0 gives iLockPanelMaxNum, for example 9, and down
                // on 5 gives 4.
                if (this.iLockPanelInput1 <= 0) {
                    this.iLockPanelInput1 = this.iLockPanelMaxNum;
                }
                else {
                    this.iLockPanelInput1--;
                }
                this.uisgoZmLockDisp1.spriteName = "number" + this.iLockPanelInput1.ToString();
                openRefrigerator_s7();
                break;
            case 2:
                if (this.iLockPanelInput2 <= 0) {
                    this.iLockPanelInput2 = this.iLockPanelMaxNum;
                }
                else {
                    this.iLockPanelInput2--;
                }
                this.uisgoZmLockDisp2.spriteName = "number" + this.iLockPanelInput2.ToString();
                openRefrigerator_s7();
                break;
            case 3:
                if (this.iLockPanelInput3 <= 0) {
                    this.iLockPanelInput3 = this.iLockPanelMaxNum;
                }
                else {
                    this.iLockPanelInput3--;
                }
                this.uisgoZmLockDisp3.spriteName = "number" + this.iLockPanelInput3.ToString();
                openRefrigerator_s7();
                break;
            case 4:
                if (this.iLockPanelInput4 <= 0) {
                    this.iLockPanelInput4 = this.iLockPanelMaxNum;
                }
                else {
                    this.iLockPanelInput4--;
                }
                this.uisgoZmLockDisp4.spriteName = "number" + this.iLockPanelInput4.ToString();
                // Down presses recheck the code too, so either direction can complete it.
                openRefrigerator_s7();
                break;
            }
        }
    }
    #endregion
}
