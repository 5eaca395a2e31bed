/*
 * Holds the scene references and state for one stage and wires them up in objAwake, which runs the
 * GameManager setup (baseAwake, then baseStart) and then caches components. For the Aube, Coin,
 * Bar, Driver and Scop item icons it caches the GameButtonManager and BoxCollider, and for Aube it
 * also caches the "Img" child and its UISprite. Every one of the ten touch areas gets the same
 * function name and argument, and the large character and goAube9Comp start hidden. Most fields
 * here are plain scene references and flags; objAwake is the only code here that assigns them.
 */
using UnityEngine;

public class StageObj9 : GameManager
{
    public GameObject		goAube9Comp;
    public GameObject		goOverRayText;
    public GameObject		goSecondfloor;
    public GameObject		goUnderGroundfloor;
    public GameObject		goFirstFloor;
    public GameObject		goDrawerTouch;
    public GameObject		goFiestRoomOnUnder;
    public GameObject goHeroin_s9;
    public GameObject goOverRay1;
    public GameObject goOverRay2;

    public GameObject goFloorBreakage1;
    public GameObject goFloorBreakage2;

    public GameObject goBar;
    public GameObject goCoinInDrawer;
    public GameObject goDriverInDrawer;
    public GameObject goSpineInGround;

    /// <summary>
    /// Screws 1 to 4 and soils 1 to 3 are separate numbered references; no array or list groups
    /// them.
    /// </summary>
    public GameObject	goUnderSpaceBase;
    public GameObject	goCover;
    public GameObject	goScrew1;
    public GameObject	goScrew2;
    public GameObject	goScrew3;
    public GameObject	goScrew4;
    public GameObject	goSoil1;
    public GameObject	goSoil2;
    public GameObject	goSoil3;

    public GameObject goZmAube;

    /// <summary>
    /// The "Img" child of goZmAube, found in objAwake; its UISprite is cached in uisgoZmAubeImg.
    /// </summary>
    protected GameObject		goZmAubeImg;
    public GameObject goZmAube9;
    public GameObject goZmCoin;
    public GameObject goZmScop;
    public GameObject goZmDriver;
    public GameObject goZmBar;

    /// <summary>
    /// Each item icon group pairs a public object with protected caches of its "Img" child, button
    /// manager and collider. For Coin, Bar, Driver and Scop, objAwake fills the button manager and
    /// collider but not the "Img" field.
    /// </summary>
    public GameObject		goIconAube0;
    protected GameObject		goIconAube0Img;
    protected GameButtonManager itemIconAube0Gbm;
    protected BoxCollider	bcIconAube0;

    public GameObject		goIconCoin;
    protected GameObject		goIconCoinImg;
    protected GameButtonManager itemIconCoinGbm;
    protected BoxCollider	bcIconCoin;

    public GameObject		goIconBar;
    protected GameObject		goIconBarImg;
    protected GameButtonManager itemIconBarGbm;
    protected BoxCollider bcIconBar;

    public GameObject		goIconDriver;
    protected GameObject		goIconDriverImg;
    protected GameButtonManager itemIconDriverGbm;
    protected BoxCollider	bcIconDriver;

    public GameObject		goIconScop;
    protected GameObject		goIconScopImg;
    protected GameButtonManager itemIconScopGbm;
    protected BoxCollider	bcIconScop;

    public GameObject goStage9_fukidashi1;
    public GameObject goStage9_fukidashi2;
    public GameObject goStage9_fukidashi3;
    public GameObject goStage9_fukidashi4;
    public GameObject goStage9_fukidashi5;
    public GameObject goStage9_fukidashi6;
    public GameObject goStage9_fukidashi7;
    public GameObject goStage9_fukidashi8;
    public GameObject goStage9_fukidashi9;
    public GameObject goStage9_fukidashi10;
    public GameObject goStage9_fukidashi11;
    public GameObject goStage9_fukidashi12;
    public GameObject goStage9_fukidashi13;
    public GameObject goStage9_fukidashi14;
    public GameObject goStage9_fukidashi15;
    public GameObject goStage9_fukidashi16;
    public GameObject goStage9_fukidashi17;
    public GameObject goStage9_fukidashi18;

    public GameObject goStage1_fukidashi1;
    public GameObject goStage1_fukidashi2;
    public GameObject goStage1_fukidashi4;
    public GameObject goStage2_fukidashi11;
    public GameObject goStage2_fukidashi12;
    public GameObject goStage6_fukidashi2;
    public GameObject goStage7_fukidashi1;

    public GameObject goStage4_fukidashi4;


    /// <summary>
    /// A default of 3 paired with the running value fCommmentTime, and a default of 0.6 paired with
    /// fBlinkTime; the code here only sets the defaults.
    /// </summary>
    protected float		fclearCommmentTime = 3f;
    protected float		fCommmentTime;
    protected float		fClearBlinkTime = 0.6f;
    protected float		fBlinkTime;

    /// <summary>
    /// Each picked-up item has a GetFlg and an ItemChoice flag. Neither is assigned here, so both
    /// start at the C# default, false.
    /// </summary>
    protected bool			bAubeGetFlg;
    protected bool          bAubeSpineFlg;
    protected bool			bItemChoiceAubeFlg;
    protected bool          bBarGetFlg;
    protected bool          bItemChoiceBarFlg;
    protected bool          bCoinGetFlg;
    protected bool          bItemChoiceCoinFlg;
    protected bool          bDriverGetFlg;
    protected bool          bItemChoiceDriverFlg;
    protected bool          bScopGetFlg;
    protected bool          bItemChoiceScopFlg;
    /// <summary>
    /// Integer counters start at 0 because objAwake does not set them.
    /// </summary>
    protected int iHeroinCommentNo;
    protected bool          bHeroineEventFlg;
    protected bool          bCoverFlg;
    protected int           ReleaseNo;

    protected bool          bSoilFlg;

    protected bool          bHeroineFlg;

    protected bool          bPhoto5GetFlg;

    protected UISprite uisgoZmAubeImg;
    protected UISprite uisItemIconAube0Img;
    /// <summary>
    /// This static belongs to StageObj9 alone; it is a separate field from the static of the same
    /// name in StageObj8, even though both classes derive from GameManager.
    /// </summary>
    public static UISprite uisItemIconBlackGImg;
    protected UISprite uisgoZmBlackGImg;

    //	タッチUI
    protected GameButtonManager goTouch01Gbm;
    protected GameButtonManager goTouch02Gbm;
    protected GameButtonManager goTouch03Gbm;
    protected GameButtonManager goTouch04Gbm;
    protected GameButtonManager goTouch05Gbm;
    protected GameButtonManager goTouch06Gbm;
    protected GameButtonManager goTouch07Gbm;
    protected GameButtonManager goTouch08Gbm;
    protected GameButtonManager goTouch09Gbm;
    protected GameButtonManager goTouch10Gbm;

    protected GameButtonManager goZmBlackGGbm;

    protected int SceneCount;

    /// <summary>
    /// Call this before any code that reads the cached fields. If a named object has no "Img"
    /// child, FindChild returns null and the .gameObject access throws, which stops the remaining
    /// setup.
    /// </summary>
    protected void				objAwake()
    {
        //	共通処理
        baseAwake ();
        // baseStart runs right after baseAwake, inside this method, so the base start-up steps are
        // done before any of the caching below.
        baseStart ();
        //	Aube
        goIconAube0Img = goIconAube0.transform.FindChild ("Img").gameObject;

        goZmAubeImg = goZmAube.transform.FindChild ("Img").gameObject;

        goTouch01Gbm = goTouch01.GetComponent<GameButtonManager>();
        goTouch02Gbm = goTouch02.GetComponent<GameButtonManager>();
        goTouch03Gbm = goTouch03.GetComponent<GameButtonManager>();
        goTouch04Gbm = goTouch04.GetComponent<GameButtonManager>();
        goTouch05Gbm = goTouch05.GetComponent<GameButtonManager>();
        goTouch06Gbm = goTouch06.GetComponent<GameButtonManager>();
        goTouch07Gbm = goTouch07.GetComponent<GameButtonManager>();
        goTouch08Gbm = goTouch08.GetComponent<GameButtonManager>();
        goTouch09Gbm = goTouch09.GetComponent<GameButtonManager>();
        goTouch10Gbm = goTouch10.GetComponent<GameButtonManager>();

        // All ten touch areas receive the same functionName "comment" and strArgument "Hole", so
        // they are set up identically.
        goTouch01Gbm.functionName = "comment";
        goTouch01Gbm.strArgument = "Hole";
            goTouch02Gbm.functionName = "comment";
            goTouch02Gbm.strArgument = "Hole";
            goTouch03Gbm.functionName = "comment";
            goTouch03Gbm.strArgument = "Hole";
            goTouch04Gbm.functionName = "comment";
            goTouch04Gbm.strArgument = "Hole";
            goTouch05Gbm.functionName = "comment";
            goTouch05Gbm.strArgument = "Hole";
            goTouch06Gbm.functionName = "comment";
            goTouch06Gbm.strArgument = "Hole";
            goTouch07Gbm.functionName = "comment";
            goTouch07Gbm.strArgument = "Hole";
            goTouch08Gbm.functionName = "comment";
            goTouch08Gbm.strArgument = "Hole";
            goTouch09Gbm.functionName = "comment";
            goTouch09Gbm.strArgument = "Hole";
            goTouch10Gbm.functionName = "comment";
            goTouch10Gbm.strArgument = "Hole";

        // The five item icons have their button managers and colliders cached in the same order,
        // one per icon.
        itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();
        itemIconBarGbm = goIconBar.GetComponent<GameButtonManager>();
        itemIconCoinGbm = goIconCoin.GetComponent<GameButtonManager>();
        itemIconDriverGbm = goIconDriver.GetComponent<GameButtonManager>();
        itemIconScopGbm = goIconScop.GetComponent<GameButtonManager>();

        bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();
        bcIconBar = goIconBar.GetComponent<BoxCollider>();
        bcIconCoin = goIconCoin.GetComponent<BoxCollider>();
        bcIconDriver = goIconDriver.GetComponent<BoxCollider>();
        bcIconScop = goIconScop.GetComponent<BoxCollider>();

        // These UISprite reads depend on goIconAube0Img and goZmAubeImg being found at the top of
        // the method.
        uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();
        uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

        // The large character view starts hidden, with bHeroineFlg false, and the goAube9Comp
        // object is turned off.
        goCharaLarge.SetActive(false);

        bHeroineFlg = false;

        goAube9Comp.SetActive(false);
    }
}
