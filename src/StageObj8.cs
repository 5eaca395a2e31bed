/*
 * Holds the scene references and state for one stage and wires them up in objAwake. objAwake runs
 * the GameManager setup (baseAwake, then baseStart) and then caches the "Img" child objects and
 * the GameButtonManager, BoxCollider and UISprite components of the item icons and zoom views. It
 * gives the ten touch areas the same function name and argument and hides the large character and
 * goAube8Comp. It also sets the two static animation flags back to false; static fields outlive a
 * scene reload, so without this they would keep the last run's values.
 */
using UnityEngine;

public class StageObj8 : GameManager
{
    public GameObject		goAube8Comp;
    public GameObject		goSecondfloor;
    public GameObject		goUnderGroundfloor;
    public GameObject		goBlackG;
    public GameObject		goAube;
    public GameObject		goFirstFloor;
    public GameObject       goBook;
    public GameObject		goDrawerTouch;
    public GameObject		goFiestRoomOnUnder;
    public GameObject       goBar;
    public GameObject       goLungsInSafe;

    public GameObject goZmAube;
    public GameObject goZmAube8;
    public GameObject goZmBlackG;
    public GameObject goZmBlackGKey;

    /// <summary>
    /// The "Img" child of goZmAube, found in objAwake; its UISprite is cached in uisgoZmAubeImg.
    /// </summary>
    protected GameObject		goZmAubeImg;
    public GameObject       goZmSafe;
    public GameObject       goZmBar;

    /// <summary>
    /// Each item icon group pairs a public object with protected caches of its "Img" child, button
    /// manager and collider, all filled by objAwake.
    /// </summary>
    public GameObject		goIconAube0;
    protected GameObject		goIconAube0Img;
    protected GameButtonManager itemIconAube0Gbm;
    protected BoxCollider	bcIconAube0;

    public GameObject		goIconBlackG;
    protected GameObject		goIconBlackGImg;
    protected GameButtonManager itemIconBlackGGbm;
    protected BoxCollider	bcIconBlackG;

    public GameObject       goIconBar;
    protected GameButtonManager itemIconBarGbm;
    protected BoxCollider bcIconBar;

    public GameObject goStage8_fukidashi1;
    public GameObject goStage8_fukidashi2;
    public GameObject goStage8_fukidashi3;
    public GameObject goStage8_fukidashi4;
    public GameObject goStage8_fukidashi5;
    public GameObject goStage8_fukidashi6;
    public GameObject goStage8_fukidashi7;
    public GameObject goStage8_fukidashi8;
    public GameObject goStage8_fukidashi9;
    public GameObject goStage8_fukidashi10;

    public GameObject goStage1_fukidashi1;
    public GameObject goStage1_fukidashi2;
    public GameObject goStage1_fukidashi4;
    public GameObject goStage2_fukidashi11;
    public GameObject goStage2_fukidashi12;
    public GameObject goStage6_fukidashi2;

    /// <summary>
    /// A default of 3 paired with the running value fCommmentTime, and a default of 0.6 paired with
    /// fBlinkTime; the code here only sets the defaults.
    /// </summary>
    protected float		fclearCommmentTime = 3f;
    protected float		fCommmentTime;
    protected float		fClearBlinkTime = 0.6f;
    protected float		fBlinkTime;

    /// <summary>
    /// Progress flags. objAwake sets only bHeroineFlg to false; the others start at the C# default,
    /// false.
    /// </summary>
    protected bool			bAubeGetFlg;
    protected bool          bAubeLungsFlg;
    protected bool			bItemChoiceAubeFlg;
    protected bool          bBarGetFlg;
    protected bool          bItemChoiceBarFlg;
    protected bool          bBlackGGetFlg;
    protected bool			bItemChoiceBlackGFlg;
    protected bool          bHeroineFlg;
    protected bool          bChangeKeyFlg;
    protected bool          bBookClearFlg;

    /// <summary>
    /// Static, so every StageObj8 instance shares one value and it survives scene changes; objAwake
    /// sets both flags back to false.
    /// </summary>
    public static bool   bLungAnimeFlg;
    public static bool   bAnimeFlg = false;
    protected bool          bOpenSafeFlg;

    protected UISprite uisgoZmAubeImg;
    protected UISprite uisItemIconAube0Img;
    /// <summary>
    /// Static and assigned in objAwake from the "Img" child of goIconBlackG, so it holds the sprite
    /// from whichever instance ran objAwake last.
    /// </summary>
    public static UISprite uisItemIconBlackGImg;
    protected UISprite uisgoZmBlackGImg;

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

    /// <summary>
    /// Button manager of the zoomed goZmBlackG view, cached in objAwake.
    /// </summary>
    protected GameButtonManager goZmBlackGGbm;

    /// <summary>
    /// Call this before any code that reads the cached fields. If a named object has no "Img"
    /// child, FindChild returns null and the .gameObject access throws, which stops the setup
    /// partway through.
    /// </summary>
    protected void				objAwake()
    {
        baseAwake ();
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

        // All ten touch areas get the same functionName "comment" and strArgument "Hole", so they
        // are set up identically.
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

        itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();
        itemIconBarGbm = goIconBar.GetComponent<GameButtonManager>();
        itemIconBlackGGbm = goIconBlackG.GetComponent<GameButtonManager> ();
        goZmBlackGGbm = goZmBlackG.GetComponent<GameButtonManager>();
        // goIconBlackGImg is assigned here, and the UISprite lookup below depends on it; moving
        // that lookup above this line would call GetComponent on a null field.
        goIconBlackGImg = goIconBlackG.transform.FindChild("Img").gameObject;

        bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();
        bcIconBar = goIconBar.GetComponent<BoxCollider>();
        bcIconBlackG = goIconBlackG.GetComponent<BoxCollider>();

        // These reads depend on the "Img" lookups at the top of the method having already run.
        uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();
        uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

        uisItemIconBlackGImg = goIconBlackGImg.GetComponent<UISprite>();

        // The large character view starts hidden, with bHeroineFlg false.
        goCharaLarge.SetActive(false);

        bHeroineFlg = false;

        goAube8Comp.SetActive(false);

        // bAnimeFlg already has the initializer false, but that runs only when the class loads, so
        // it is set again here on each setup.
        bAnimeFlg = false;

        bLungAnimeFlg = false;
    }
}
