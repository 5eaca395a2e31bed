/*
 * Controls one escape stage on top of StageObj1, whose base* methods and fields it extends. UI
 * components call its private handlers by name: a handler name is written into a component's
 * functionName, and that component's intArgument and strArgument arrive as argumentArr[0] and
 * argumentArr[1]. The stage's progress depends on flags. bAubeGetFlg is set once itemGet has taken
 * the Aube item. bItemChoiceAubeFlg is set while itemChoiceOn has it selected. bAubeHairFlg is set
 * once the selected item has been used on the hair, through hairTouch or zoomDoubleStartClick.
 * With all three conditions met, tapping the Hole with number 1 runs WaitForAube, which calls
 * setEscapeFlg(true). The Arrow_* objects are hints that the handlers switch on and off to match
 * those flags and the current panelViewNumber.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Stage1 : StageObj1
{
    private static Dictionary<string, int> db;
    private static Dictionary<string, int> dd;
    private static Dictionary<string, int> df;
    private static Dictionary<string, int> dg;
    private static Dictionary<string, int> dh;
    private static Dictionary<string, int> di;
    private static Dictionary<string, int> dj;
    private static Dictionary<string, int> dk;
	// Use this for initialization
	void Awake()
	{
		// The base objects are initialized before WaitForHelp reads the colliders and panels.
		objAwake();
		StartCoroutine("WaitForHelp");
	}
	
	IEnumerator WaitForHelp()
	{

		// The help panel appears only while GameinfoScript reports 0. Until helpClear undoes these
		// steps, the cupboard and umbrella colliders, footer buttons, first arrow, header and hole
		// set are disabled or hidden. The panel shows after 2 s, and the flag is recorded so that
		// later loads skip it.
		if(GameinfoScript.getAhelpShowFlg() == 0)
		{
			goCupBoad.GetComponent<BoxCollider>().enabled = false ;
			goUmbrellaTouch.GetComponent<BoxCollider>().enabled = false ;
			goFooterBtnLeft.SetActive ( false );
			goFooterBtnRight.SetActive ( false );
			Arrow_v1_Right.SetActive(false);
			goHeaderSet.SetActive(false);
			goHoleSet.SetActive(false);
			yield return new WaitForSeconds(2f);
			HelpPanel.SetActive(true);
			GameinfoScript.sethelpShowFlg(true);
		}
	}

	// 更新
	void Update()
	{
		// ベース
		baseUpdate();
		// 瞬き
		fBlinkTime += Time.deltaTime;
		// fBlinkTime counts up each frame. Once it passes fClearBlinkTime, a blink cycle starts.
		if( fClearBlinkTime < fBlinkTime  )
		{
			StartCoroutine( WaitForIt() );
		}
	}

	// 瞬き準備
	private IEnumerator WaitForIt()
	{
		// The counter is reset before the first yield, so one threshold crossing starts one
		// WaitForIt.
		fBlinkTime = 0;
		if( goFace1.activeInHierarchy )
		{
			// The face sprite animations are stopped and rewound only on faces that are currently
			// in the hierarchy. Blink re-enables them after a random 5–15 s pause.
			uisaFace1.enabled = false;
		}
		if( goFaceLarge1.activeInHierarchy )
		{
			uisaFaceLarge1.enabled = false;
		}
		uisaFace1.Reset();
		uisaFaceLarge1.Reset();
		yield return new WaitForSeconds( Random.Range ( 5.0f, 15.0f ) );
		Blink();
	}
	
	// 瞬き
	private void Blink()
	{
		if( goFace1.activeInHierarchy )
		{
			uisaFace1.enabled = true;
		}
		if( goFaceLarge1.activeInHierarchy )
		{
			uisaFaceLarge1.enabled = true;
		}

	}
	
	/// <summary>
	/// Hides all eight stage-specific speech bubbles. commentCler and zoomStartClick use it to
	/// clear whatever bubble was showing.
	/// </summary>
	private void commentClerStage()
	{
		goStage1_fukidashi1.SetActive ( false );
		goStage1_fukidashi2.SetActive ( false );
		goStage1_fukidashi3.SetActive ( false );
		goStage1_fukidashi4.SetActive ( false );
		goStage1_fukidashi5.SetActive ( false );
		goStage1_fukidashi6.SetActive ( false );
		goStage1_fukidashi7.SetActive ( false );
		goStage1_fukidashi8.SetActive ( false );
	}
	/// <summary>
	/// Resets the text and bubbles and cancels a pending Aube selection. The icon's handler is
	/// switched back to itemChoiceOn, so the next tap on the icon selects it again instead of
	/// zooming.
	/// </summary>
	private void commentCler()
	{
		charTextReset();
		commentClerStage();
		if( bItemChoiceAubeFlg )
		{
			chgItemChoiceBg ( false, itemIconAube0Gbm.intArgument );
			bItemChoiceAubeFlg = false;
			itemIconAube0Gbm.functionName = "itemChoiceOn";
		}
        // On view 1, after the hair is done, the Hole hint that itemChoiceOn showed for a selected
        // item is swapped back to the up arrow, because the selection has just been cleared.
        if (panelViewNumber == 1 && bAubeHairFlg && Arrow_v1_Hole.activeInHierarchy == true && Arrow_Up.activeInHierarchy == false)
        {
            Arrow_v1_Hole.SetActive(false);
            Arrow_Up.SetActive(true);
        }
    }

	private void arrowClear()
	{
		Arrow_v1_Hole.SetActive(false);
		Arrow_v1_Right.SetActive(false);
		Arrow_Up.SetActive(false);
		Arrow_v2_Left.SetActive(false);
		Arrow_v2_Right.SetActive(false);
		Arrow_v3_Left.SetActive(false);
		Arrow_v3_Aube.SetActive(false);
		Arrow_v3_Jizou.SetActive(false);
		Arrow_v3_ZmJizouHair.SetActive(false);
		Arrow_v4_Left.SetActive(false);
		Arrow_v4_Right.SetActive(false);
		Arrow_v5_Right.SetActive(false);
		Arrow_v5_Left.SetActive(false);
		Arrow_v6_Right.SetActive(false);
		Arrow_v6_Left.SetActive(false);
	}
	
	
	/// <summary>
	/// The base view switch runs first. The arrows of the view being entered are then set from
	/// bAubeHairFlg. For example, entering view 4 after the hair is done shows both Arrow_v4
	/// arrows.
	/// </summary>
	private void footerViewChangeClick( int paramViewNumber )
	{
		// 基本
		baseFooterViewChangeClick( paramViewNumber );
        
		if( paramViewNumber == 1 )
		{
			commentCler();
			if ( bAubeHairFlg == true){
				Arrow_Up.SetActive(true);
				Arrow_v1_Right.SetActive(false);
			}
			// Any Hole hint left showing on view 1 is hidden, whatever commentCler has already
			// changed.
			if ( Arrow_v1_Hole.activeInHierarchy == true) {
				Arrow_v1_Hole.SetActive(false);
			}
        }
        else if (paramViewNumber == 2)
        {
            Arrow_Up.SetActive(false);
            if (bAubeHairFlg == true)
            {
                Arrow_v2_Left.SetActive(true);
                Arrow_v2_Right.SetActive(false);
            }
            commentCler();
        }
        else if (paramViewNumber == 3)
        {
		
            if (bAubeHairFlg == true)
            {
                Arrow_v3_Left.SetActive(true);
            }
            commentCler();
        }
        else if (paramViewNumber == 4)
        {
            if (bAubeHairFlg == true)
            {
                Arrow_v4_Left.SetActive(true);
                Arrow_v4_Right.SetActive(true);
            }
            commentCler();
        }
        else if (paramViewNumber == 5)
        {
            if (bAubeHairFlg == true)
            {
                Arrow_v5_Left.SetActive(false);
                Arrow_v5_Right.SetActive(true);
            }
            commentCler();
        }
        else if (paramViewNumber == 6)
        {
            Arrow_Up.SetActive(false);
            if (bAubeHairFlg == true)
            {
                Arrow_v6_Left.SetActive(false);
                Arrow_v6_Right.SetActive(true);
            }
            commentCler();
        }
    }

	/// <summary>
	/// argumentArr[0] must be an integer string, since int.Parse throws otherwise. argumentArr[1]
	/// picks the object. While bCommentFlg is set, the call returns before any sound or bubble, so
	/// a bubble already showing is not replaced. An unmatched type still sets the flag and shows
	/// goCharaAll, but shows no bubble.
	/// </summary>
	private void comment( string[] argumentArr )
	{
		// モノの判別
		int Num = int.Parse( argumentArr[0] );
		string type = argumentArr[1];
		
		if( bCommentFlg ){
			return;
		}
        if ( !bCommentFlg )
        {
			AudioManager.instance.Button.Play();
			bCommentFlg = true;
			// 表示
			goCharaAll.SetActive ( true );
			switch ( type )
			{
                
			case "Door":
				goBg1_fukidashi1.SetActive ( true );
				goText1.SetActive ( true );
				faceChange( 1 );
				
				break;
			case "Hole":
				// アイテムに選んだ物により処理を変える
				if( bItemChoiceAubeFlg && bAubeHairFlg )
				{
					// アウベの穴拡げ処理
					if( Num == 1 )
					{
						AudioManager.instance.AubeSet.Play();
						StartCoroutine("WaitForAube");
					}
					else
					{
						goStage1_fukidashi4.SetActive ( true );
						goText1.SetActive ( true );
						faceChange( 1 );
					}
				}else if ( bItemChoiceAubeFlg ){
					goStage1_fukidashi4.SetActive ( true );
					goText1.SetActive ( true );
					faceChange( 1 );
				} else {
					AudioManager.instance.Door.Play ();
					goStage1_fukidashi1.SetActive ( true );
					goText1.SetActive ( true );
					faceChange( 1 );
				}
				
				break;
			case "Umbrella":
				goBg1_fukidashi2.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				
				break;
			case "Blockade":
				goBg2_fukidashi1.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				
				break;
			case "Cupboard":
				goBg1_fukidashi3.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				
				break;
			case "Sink":
				goBg4_fukidashi1.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive( true );
				
				break;
			case "Refrigerator":
				goBg4_fukidashi2_2.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				
				break;
			case "BathRoomDoor":
				goBg5_fukidashi1.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				
				break;
			case "Toilet":
				goBg6_fukidashi1.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				
				break;
			}
		}
	}

	/// <summary>
	/// Only "stage1_fukidashi2" is handled, replacing bubble 1 with bubble 2. Any other value does
	/// nothing.
	/// </summary>
	private void longComment( string textype )
	{

		switch(textype){
			case "stage1_fukidashi2":
				goStage1_fukidashi1.SetActive ( false );
				goStage1_fukidashi2.SetActive ( true );
				break;
			
		}
	}
	
	
	// アウベの効果音出力終了
	IEnumerator WaitForAube()
	{
		// The footer navigation is hidden and not shown again here. costItemIcon uses up the Aube
		// icon, and after a 2 s shake of view 1, bubble 8 appears and the escape flag is set.
		goFooterBtnLeft.SetActive ( false );
		goFooterBtnRight.SetActive ( false );
		goAube1Comp.SetActive ( true );
		costItemIcon( goIconAube0, itemIconAube0Gbm );
		// 揺らす
		iTween.ShakePosition( goPanelView1, iTween.Hash("x", 0.01 ) );
		
		yield return new WaitForSeconds(2.0f);
		goStage1_fukidashi8.SetActive( true );
		goText1.SetActive ( true );
		faceChange( 2 );
		setEscapeFlg( true );
	}
	
	private void zoomStartClick( string[] argumentArr )
	{
		int Num = int.Parse( argumentArr[0] );
		string type = argumentArr[1];

		
		// Everything left from a previous zoom or comment is cleared before the base zoom opens,
		// so only this type's objects end up showing.
		commentCler();
		zmObjAllNoneActive();
		goCharaAll.SetActive ( true );
		if ( bIsZoom ){
			charTextReset();
		}
		commentClerStage();
		// ベース
		baseZoomStartClick( type, Num );
		switch( type )
		{

		case "Aube":
			// Before the hair step, an item already taken shows goZmBg2 and disables goZmAube's
			// collider, so it cannot be picked up twice. An item not yet taken swaps the view
			// arrow for the zoom hint.
			if( !bAubeHairFlg )
			{
				if ( bAubeGetFlg == true){
					goZmBg2.SetActive ( true );
					Arrow_v3_ZmAube.SetActive(false);
				} else if ( bAubeGetFlg == false) {
					Arrow_v3_Aube.SetActive(false);
					Arrow_v3_ZmAube.SetActive(true);
				}
				
				goZmAube.SetActive ( true );
				goStage1_fukidashi3.SetActive ( true );
				goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				if ( bAubeGetFlg == true){
					goZmAube.GetComponent<BoxCollider>().enabled = false ;
				}
			}
			else if( bAubeHairFlg )
			{
				if ( bAubeGetFlg == true){
					goZmBg2.SetActive ( true );
					Arrow_v3_ZmAube.SetActive(false);
				}
                goZmAube1.SetActive ( true );
                goStage1_fukidashi6.SetActive ( true );

                goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
            }
            break;
		case "Hair":
            goZmJizou.SetActive(true);
			if ( !bAubeHairFlg )
			{
                goZmHair.SetActive(true);
               
				goStage1_fukidashi5.SetActive(true);
                Arrow_v3_Jizou.SetActive(false);
				// On view 3, once the item is owned and the hair is still in place, the hair hint
				// gives way to the up arrow.
				if(panelViewNumber == 3 && bAubeGetFlg == true && bAubeHairFlg == false) {
					Arrow_Up.SetActive(true);
					Arrow_v3_ZmJizouHair.SetActive(false);
				}
                
			}
			else if( bAubeHairFlg )
            {
                goZmHair.SetActive(false);
                goStage1_fukidashi7.SetActive(true);
                Arrow_v3_ZmJizouHair.SetActive(false);
			}
			goText1.SetActive ( true );
			goCharaSmall.SetActive ( true );
			goFace1.SetActive ( true );
            break;
        // The photo zoom shows its own bubble. Picking the photo up is handled by itemGet.
        case "Photo":
            goZmPhoto.SetActive(true);
            goItem_Photo_fukidashi.SetActive(true);
			goText1.SetActive ( true );
            goCharaSmall.SetActive(true);
            goFace1.SetActive(true);
			break;
		}
	}
	
	/// <summary>
	/// This is the route for using the item from a zoom. It acts only while Aube is selected: it
	/// marks the hair done, swaps the icon sprite and rewires the zoom-out button to
	/// zoomDoubleEndClick with the icon's number and type. Without a selection it returns after
	/// baseZoomStartClick has already run.
	/// </summary>
	private void zoomDoubleStartClick( string[] argumentArr )
	{
		int Num = int.Parse( argumentArr[0] );
		string type = argumentArr[1];
		baseZoomStartClick( type, Num );
		
		switch( type )
		{
			
		case "Aube":
			// アイテムが選ばれていた場合と、そうでない場合で処理を分ける
			if( bItemChoiceAubeFlg )
			{
				goZmBg2.SetActive ( true );
				goZmHair.SetActive ( false );
				goHair.SetActive ( false );
                goStage1_fukidashi5.SetActive(false);

				goZmAube1.SetActive ( true );

                goStage1_fukidashi6.SetActive ( true );

                goText1.SetActive ( true );
				goCharaSmall.SetActive ( true );
				goFace1.SetActive ( true );
				uisItemIconAube0Img.spriteName = "itemicon_aube1";		// unwrapきのみアイコン
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
				gbmFooterZmOutBtn.strArgument = type;
				bAubeHairFlg = true;
				
			}
			else
			{
				return;
			}
			
			break;
		}
	}
	// 兵士
	private void hairTouch()
	{

		// Touching the hair does something only while Aube is selected. It sets bAubeHairFlg at
		// once, hides the hair and starts WaitForTime, and the shake tween on view 3 uses a
		// looping type.
		if( bItemChoiceAubeFlg )
		{
			bAubeHairFlg = true ;
			AudioManager.instance.Aube.Play();
			goHair.SetActive(false);
			StartCoroutine(WaitForTime());
			// 揺らす
			iTween.ShakePosition( goPanelView3, iTween.Hash("x", 0, "looptype", iTween.LoopType.loop ) );
		}
		else
		{
			return;
        }
    }
	
	
	//	兵士が取れる(演出終了判定)
	IEnumerator WaitForTime()
	{

		// For the 2 s of the sequence, the item icon's collider, the footer arrows and the
		// zoom-out button are disabled. Then the zoom-out button is restored, targeting
		// zoomEndClick with "Aube" and the icon's number.
		zmObjAllNoneActive () ;
		if(bAubeGetFlg == true)
		{
			bcIconAube0.enabled = false;
		}
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		goFooterZmOutBtn.SetActive (false);
		goPanelZoom.SetActive ( true ) ;
		uisItemIconAube0Img.spriteName = "itemicon_aube1";
		uisgoZmAubeImg.spriteName = "item_stage1_aube";

        // AubeScreen runs on its own, so its fade continues past this coroutine's 2 s wait.
        StartCoroutine(AubeScreen());
        goZmAube.GetComponent<BoxCollider>().enabled = false ;

		yield return new WaitForSeconds(2.0f);

		goZmHair.SetActive(false);
		goFooterZmOutBtn.SetActive (true);
		gbmFooterZmOutBtn.functionName = "zoomEndClick";
		gbmFooterZmOutBtn.strArgument = "Aube";
		gbmFooterZmOutBtn.intArgument = itemIconAube0Gbm.intArgument;
        goStage1_fukidashi5.SetActive(false);
        goStage1_fukidashi6.SetActive ( true );
		goText1.SetActive ( true );
		faceChange( 3 );

		goFooterZmOutBtn.SetActive ( true );
		if ( gbmFooterZmOutBtn.strArgument == string.Empty )
		{
			itemIconGbmChange ( gbmFooterZmOutBtn, itemIconAube0Gbm.intArgument, itemIconAube0Gbm.strArgument, "zoomEndClick" );
		}
		if(bAubeGetFlg == true)
		{
			bcIconAube0.enabled = true;
		}

	}
	IEnumerator AubeScreen()
	{
       
        StartCoroutine("playFlashBg");
       
        // ワイプをあける
        UIWidget uiwgoAube = goZmAubeImg.GetComponent<UIWidget>();
        uiwgoAube.color = new Color(1f, 1f, 1f, 1);
		float Alphavalue = 0;
		    double waited = 0;
		  goZmAube.SetActive(true);

		    // Alpha rises by 0.004 per frame, so the loop lasts about 250 frames, roughly 4 s at
		    // 60 fps. The fade's length therefore depends on the frame rate.
		    while (Alphavalue <= 1)
        {
           
            
            waited += Time.deltaTime;
			Alphavalue = Alphavalue + 0.004f;
			uiwgoAube.color = new Color(1f, 1f, 1f, Alphavalue);
			
			yield return 0;
		}      
	}	
	
	private void zoomEndClick( string[] argumentArr )
	{
		int Num = int.Parse( argumentArr[0] );
		string type = argumentArr[1];

		// The base zoom end runs before the stage's own zoom objects and bubbles are cleared.
		baseZoomEndClick( type, Num );
		zmObjAllNoneActive();
		commentCler();
		charTextReset();
		switch( type )
		{

		case "Aube":
			// Closing the Aube zoom always cancels the item selection. The hint arrows then follow
			// progress: the Aube hint while it is not taken, the Jizou hint once it is taken, and
			// the navigation arrows for views 2–6 after the hair step.
			chgItemChoiceBg ( false, Num ); 
			goZmAube.SetActive ( false );
			goStage1_fukidashi3.SetActive ( false );
			
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			bItemChoiceAubeFlg = false;
			if ( bAubeGetFlg == false)
			{
			Arrow_v3_Aube.SetActive(true);
			Arrow_v3_ZmAube.SetActive(false);
			Arrow_v3_Jizou.SetActive(false);
			}
			if ( bAubeHairFlg == true){
                // arrowClear resets every hint first, so only the navigation arrows listed next
                // remain.
                arrowClear();
                Arrow_v3_Left.SetActive(true);
                Arrow_v2_Left.SetActive(true);
                Arrow_v4_Left.SetActive(true);
                Arrow_v4_Right.SetActive(true);
                Arrow_v5_Right.SetActive(true);
                Arrow_v6_Right.SetActive(true);
                
                
			}
			if ( bAubeHairFlg == false && bAubeGetFlg == true){
			Arrow_v3_Jizou.SetActive(true);
			}

			break;
		case "Hair":
            goZmJizou.SetActive(false);
            goStage1_fukidashi5.SetActive(false);
            goText1.SetActive(false);
            goCharaSmall.SetActive(false);
            goFace1.SetActive(false);
            // The hints are restored only while the hair is still in place. After the hair step
            // the Hair zoom leaves them alone.
            if (!bAubeHairFlg)
            {
			if (bAubeGetFlg == true){
				Arrow_v3_Jizou.SetActive(true);
			}
			if (panelViewNumber == 3){
				Arrow_Up.SetActive(false);
			}
			Arrow_v3_ZmJizouHair.SetActive(false);
			}
			break;
		
		}
	}
	/// <summary>
	/// Reverses exactly what WaitForHelp hid or disabled when the help panel opened.
	/// </summary>
	private void helpClear()
	{
		HelpPanel.SetActive(false);
		goHeaderSet.SetActive(true);
		goFooterBtnLeft.SetActive(true);
		goFooterBtnRight.SetActive(true);
		Arrow_v1_Right.SetActive(true);
		goHoleSet.SetActive(true);
		goCupBoad.GetComponent<BoxCollider>().enabled = true ;
		goUmbrellaTouch.GetComponent<BoxCollider>().enabled = true ;
	}
	
	
	/// <summary>
	/// Steps back from the Aube close-up to the Jizou zoom with bubble 7. The zoom-out button is
	/// rewired to zoomEndClick, so the next press closes the zoom fully.
	/// </summary>
	private void zoomDoubleEndClick( string[] argumentArr )
	{
		int Num = int.Parse( argumentArr[0] );
		string type = argumentArr[1];

		switch( type )
		{
			
		case "Aube":
			goZmBg2.SetActive ( false );
			goZmAube1.SetActive ( false );
			goStage1_fukidashi6.SetActive ( false );
            goZmJizou.SetActive(true);
            goStage1_fukidashi7.SetActive ( true );
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
			gbmFooterZmOutBtn.intArgument = Num;
			gbmFooterZmOutBtn.strArgument = type;
			break;
		}
	}
	
	private void itemGet( string itemType )
	{
		AudioManager.instance.Item.Play();
		
		// ベース、拡大表示を初期化
		baseZoomEndItemGet();
		int itemGetNum;
		// アイテム番号取得
		if( itemType == "Photo" )
		{
			itemGetNum = 0;
		}
		else
		{
			itemGetNum = itemGetNo();
		}
		switch( itemType )
		{
			// アウベ
		case "Aube":
			// The picked-up item becomes an icon whose handler is itemChoiceOn, with its slot
			// number and type as arguments. The stage and zoom copies are hidden, and the Jizou
			// hint points to where the item is used.
			bAubeGetFlg = true;
			goIconAube0.SetActive(true);
			itemIconAube0Gbm.functionName = "itemChoiceOn";
			itemIconAube0Gbm.intArgument = itemGetNum;
			itemIconAube0Gbm.strArgument = itemType;
			itemIconPosition( goIconAube0, itemGetNum );
			goAube.SetActive ( false );

			goZmAube.SetActive ( false );
			goStage1_fukidashi3.SetActive ( false );
			goText1.SetActive ( false );
			goCharaSmall.SetActive ( false );
			goFace1.SetActive ( false );
			Arrow_v3_Aube.SetActive(false);
			Arrow_v3_ZmAube.SetActive(false);
            Arrow_v3_Jizou.SetActive(true);

			break;
		// 写真
		case "Photo":
			// The photo pickup is stored in PlayerPrefs, so it is kept outside this scene's state.
			PlayerPrefs.SetInt( "photoGetNo1", 1 );
            goIconPhoto.SetActive(true);
			goPhotoIni.SetActive ( false );
            goItem_Photo_fukidashi.SetActive(false);
			goText1.SetActive ( false );
            goCharaSmall.SetActive(false);
            goFace1.SetActive(false);
            break;
		}
	}
	
	/// <summary>
	/// Extends the base zoom reset with this stage's four zoom objects.
	/// </summary>
	private void zmObjAllNoneActive()
	{
		baseZmObjAllNoneActive();
		
		goZmAube.SetActive ( false );
        goZmJizou.SetActive ( false );
		goZmHair.SetActive ( false );
		goZmAube1.SetActive ( false );
		
		
	}
	
	/**
	 * アイテム選択処理
	 */
	private void itemChoiceOn( string[] argumentArr )
	{
		// The select sound plays before the type check, so a non-Aube call still plays it and then
		// returns.
		AudioManager.instance.ItemSelect.Play();
		int Num = int.Parse( argumentArr[0] );
		string type = argumentArr[1];
		if( type != "Aube" )
		{
			return;
		}
		int itemChoiceFlg = 0;						// 他のアイテム選択フラグ判定用 0: 判定する、1: 判定しない 
		int itemCloseNo = 0 ;							// クローズアイテムNo.
		
		// Outside a zoom, an existing selection is cleared and itemChoiceFlg is set to 1, so the
		// other item backgrounds are switched off below. Inside a zoom, any icon with a handler
		// name has its background and selection cleared instead.
		if( !bIsZoom )
		{
			// 「unwrapきのみ」判定
			if( bItemChoiceAubeFlg  )
			{
				
				itemChoiceFlg = 1 ;
				// アイテム選択Flg
				bItemChoiceAubeFlg = false;
				itemIconAube0Gbm.functionName = "itemChoiceOn";
			}
		}
		// ズーム時
		else
		{
			if( itemIconAube0Gbm.functionName != string.Empty )
			{
				// 背景
				chgItemChoiceBg ( false, itemIconAube0Gbm.intArgument );
				// アイコンfunction
				itemIconAube0Gbm.functionName = "itemChoiceOn";
				// アイテム選択Flg
				bItemChoiceAubeFlg = false;
				
			}
		}

		// アイテム選択フラグがtrueならば
		if( itemChoiceFlg  != 0 )
		{
			// アイテム選択OFF
			ofItemIconChoiceOtherBg( Num );
		}
		
		// The selection is then always applied. Because the icon's handler becomes zoomStartClick,
		// the next tap on the icon opens the item's zoom rather than selecting it again.
		chgItemChoiceBg ( true, Num );
		switch( type )
		{
		case "Aube":
			// The hints point to where the selected item can be used: the Jizou hair on view 3
			// before the hair step, and the Hole on view 1 after it.
			if ( bAubeGetFlg == true && bAubeHairFlg == false && panelViewNumber == 3){
				Arrow_Up.SetActive(false);
				Arrow_v3_ZmJizouHair.SetActive(true);
			}            
            if (panelViewNumber == 1 && bAubeHairFlg == true && Arrow_Up.activeInHierarchy == true)
            {
                Arrow_Up.SetActive(false);
                Arrow_v1_Hole.SetActive(true);
            }
            itemIconAube0Gbm.functionName = "zoomStartClick";
			itemIconAube0Gbm.intArgument = Num;
			itemIconAube0Gbm.strArgument = type;
			itemIconAube0Gbm.arrFlg = true;
			bItemChoiceAubeFlg = true;
			if(bIsZoom){
				itemIconAube0Gbm.functionName = "zoomStartClick";
				itemIconAube0Gbm.intArgument = Num;
				itemIconAube0Gbm.strArgument = type;
				itemIconAube0Gbm.arrFlg = true;
			}
			break;
			
		}
	}
	
	/// <summary>
	/// Stage clearing is left entirely to the base class.
	/// </summary>
	private void clearClick()
	{
        baseClearClick();
	
	}
	

}
