/*
 * Gathers the scene references and progress flags for one stage on top of GameManager, and caches
 * the components the stage needs in objAwake. objAwake first runs the inherited baseAwake and
 * baseStart. It then takes the child named "Img" of several objects, caches GameButtonManager,
 * BoxCollider and UISprite components, and gives all ten touch areas the same "comment"/"Hole"
 * setting. It finishes by hiding goCharaLarge and goAube4Comp. Every protected reference is filled
 * only there, so objAwake has to run before any code that reads one; a missing "Img" child or
 * component makes the chained access throw NullReferenceException.
 */
using UnityEngine;

/// <summary>
/// Relies on GameManager for baseAwake, baseStart and the goPlate, goTouch01 to goTouch10 and
/// goCharaLarge objects that objAwake reads.
/// </summary>
public class StageObj4 : GameManager {

	/// <summary>
	/// Hidden from the Inspector but still public; objAwake calls SetActive(false) on it, so it
	/// must already hold an object when objAwake runs.
	/// </summary>
	[HideInInspector]
	public GameObject
		goAube4Comp;					// Aube4コンプオブジェクト
	/// <summary>
	/// objAwake reads none of this group, so they stay exactly as assigned.
	/// </summary>
	public GameObject
		goSecondfloor,					// ステージ2F
		goStoreRoomTouch,				// 倉庫通路タッチ
		goScoop,						// ゴミスコップ
		goNata,						// 蜘蛛の巣(ソースオブジェクト)
		goHera,						// ヘラ
		goFirstFloor;					// ステージ１Ｆ
	/// <summary>
	/// Set in objAwake to the "Img" child of the inherited goPlate.
	/// </summary>
	protected GameObject
		goPlateImg;					// お皿画像
	/// <summary>
	/// Needs a child named "Img", which objAwake stores as goZmAubeImg.
	/// </summary>
	public GameObject
		goZmAube;						// Aube群オブジェクト
	protected GameObject
		goZmAubeImg;						// Aube画像オブジェクト(Aube群のうちの１体のオブジェクトのイメージ)
	public GameObject
		goZmAube4;						// 暗闇アルヴ
	/// <summary>
	/// Taken from goZmAubeImg's UISprite, so that object must be found first, which objAwake does
	/// before this lookup.
	/// </summary>
	protected UISprite
		uisgoZmAubeImg;					// Aube画像オブジェクト格納用のスプライト
	/// <summary>
	/// Of these, objAwake reads only goZmNata, whose "Img" child becomes goZmNataImg and supplies
	/// uisgoZmNataImg.
	/// </summary>
	public GameObject
		goAube,						// Aube(ソースオブジェクト)
		goZmNata,						// 蜘蛛の巣に絡まったAubeオブジェクト
		goZmUmbrella,					// 傘
		goZmScoop,					// ゴミスコップ
		goZmHera,						// ヘラ
		goZmSkullHead,					// スカルヘッド
		goZmSkullBrain;					// スカル脳
	protected GameObject
		goZmNataImg;						// 蜘蛛の巣に絡まったAube画像オブジェクト
	protected UISprite
		uisgoZmNataImg;					// 蜘蛛の巣に絡まったAube画像格納用のスプライト
	/// <summary>
	/// Source of four cached values: its own GameButtonManager and BoxCollider, its "Img" child,
	/// and that child's UISprite, which objAwake reads only after the child is found.
	/// </summary>
	public GameObject
		goIconAube0;				// アイテムアイコン「Aube」
	protected GameObject
		goIconAube0Img;				// アイテムアイコン「Aube」のイメージオブジェクト
	protected GameButtonManager
		itemIconAube0Gbm;				// アイテムアイコン「Aube」のゲームボタンマネージャー格納用
	protected UISprite
		uisItemIconAube0Img;			// アイテムアイコン「Aube」のイメージオブジェクト格納用のスプライト
	protected BoxCollider
		bcIconAube0;					// アイテムアイコン「Aube」のタップ判定用BoxCollider
	/// <summary>
	/// Only the GameButtonManager of this icon is cached; no BoxCollider field exists for it,
	/// unlike goIconUmbrella, goIconScoop and goIconHera.
	/// </summary>
	public GameObject
		goIconNata;					// アイテムアイコン「蜘蛛の巣」
	protected GameButtonManager
		itemIconNataGbm;				// アイテムアイコン「蜘蛛の巣」のゲームボタンマネージャー格納用
	public GameObject
		goIconUmbrella;				// アイテムアイコン「傘」
	protected GameButtonManager
		itemIconUmbrellaGbm;			// アイテムアイコン「傘」のゲームボタンマネージャー格納用
	public GameObject
		goIconScoop;					// アイテムアイコン「ゴミスコップ」
	protected GameButtonManager
		itemIconScoopGbm;				// アイテムアイコン「ゴミスコップ」のゲームボタンマネージャー格納用
	public GameObject
		goIconHera;					// アイテムアイコン「ヘラ」
	protected GameButtonManager
		itemIconHeraGbm;				// アイテムアイコン「ヘラ」のゲームボタンマネージャー格納用
	/// <summary>
	/// Objects named after this stage and earlier ones; objAwake touches none of them.
	/// </summary>
	public GameObject
		goStage4_fukidashi1,				// 主人公：あれあたしではないようです…なんだろう？（２ステージ「だれか…だれか…！」の吹き出し）				
		goStage4_fukidashi2,				// ぶたの貯金箱：あたし大切にしていただいた記憶はないです。
		goStage4_fukidashi3,

		goStage4_fukidashi4,
		goStage4_fukidashi5,				// 主人公：このままでは立つことも出来ないです。
		goStage4_fukidashi6,
		goStage4_fukidashi7,
		goStage4_fukidashi9,
		goStage4_fukidashi10,
		goStage4_fukidashi11,

		goStage1_fukidashi1,
		goStage1_fukidashi2,
		goStage1_fukidashi4,
		goStage2_fukidashi11,
		goStage2_fukidashi12;
	/// <summary>
	/// Not initialised, so both start at 0 and objAwake leaves them there.
	/// </summary>
	protected float
		fCommmentTime,		// コメントタイマー用
		fBlinkTime;			// 点滅時間用
	/// <summary>
	/// All fourteen flags start false and objAwake sets none of them, so bHeroineFlg is false while
	/// goCharaLarge is hidden.
	/// </summary>
	protected bool
		bAubeGetFlg,		// Aube獲得フラグ
		bAubeBrainFlg,		// 脳を見つけたフラグ
		bItemChoiceAubeFlg,	// アイテム「Aube」選択中フラグ
		bUmbrellaGetFlg,	// 傘獲得フラグ
		bItemChoiceUmbrellaFlg,	// アイテム「傘」選択中フラグ
		bNataGetFlg,		// 蜘蛛の巣獲得フラグ
		bItemChoiceNataFlg,	// アイテム「蜘蛛の巣」選択中フラグ
		bHeraGetFlg,		// ヘラ獲得フラグ
		bItemChoiceScoopFlg,	// アイテム「ゴミスコップ」選択中フラグ
		bScoopGetFlg,		// ゴミスコップ獲得フラグ
		bItemChoiceHeraFlg,	// アイテム「へら」選択中フラグ
		bSecondFloorFlg,	// ２Ｆにあがったフラグ
		bHeroineFlg,		// ヒロインフラグ
		bSkullOpenFlg;		// とれるスカルオープンフラグ
	protected BoxCollider
		bcIconUmbrella,		// アイテムアイコン「傘」のBoxCollider
		bcIconScoop,			// アイテムアイコン「ゴミスコップ」のBoxCollider
		bcIconHera;			// アイテムアイコン「ヘラ」のBoxCollider
	/// <summary>
	/// Protected and not marked for serialization, so Unity never overrides these inline values
	/// from the scene; only code can change them.
	/// </summary>
	protected float fclearCommmentTime = 3.0f;	// クリアコメントの表示時間
	protected float fClearBlinkTime = 0.6f;	// クリアの点滅時間
	/// <summary>
	/// Filled from goTouch01 to goTouch10 in objAwake; a touch object without a GameButtonManager
	/// leaves its field null.
	/// </summary>
	protected GameButtonManager
		goTouch01Gbm,		// タッチ01のゲームボタンマネージャー格納用
		goTouch02Gbm,		// タッチ02のゲームボタンマネージャー格納用
		goTouch03Gbm,		// タッチ03のゲームボタンマネージャー格納用
		goTouch04Gbm,		// タッチ04のゲームボタンマネージャー格納用
		goTouch05Gbm,		// タッチ05のゲームボタンマネージャー格納用
		goTouch06Gbm,		// タッチ06のゲームボタンマネージャー格納用
		goTouch07Gbm,		// タッチ07のゲームボタンマネージャー格納用
		goTouch08Gbm,		// タッチ08のゲームボタンマネージャー格納用
		goTouch09Gbm,		// タッチ09のゲームボタンマネージャー格納用
		goTouch10Gbm;		// タッチ10のゲームボタンマネージャー格納用

	/* Awake */
	protected void objAwake() {

		//-------------------- キャッシュ --------------------

		// 親クラスAwake用
		baseAwake();

		// 親クラスのstart用
		baseStart();
		
		// アイテムアイコン「Aube」のイメージオブジェクトを取得
		goIconAube0Img = goIconAube0.transform.FindChild("Img").gameObject;

		// Aube画像オブジェクトを取得
		goZmAubeImg = goZmAube.transform.FindChild("Img").gameObject;

		// 板画像オブジェクトを取得
		goPlateImg = goPlate.transform.FindChild("Img").gameObject;

		// 各タッチのゲームボタンマネージャーコンポーネントを取得	
		goTouch01Gbm = goTouch01.GetComponent<GameButtonManager>();
		// Each lookup assumes the inherited touch object carries a GameButtonManager; if one does
		// not, its functionName assignment below throws NullReferenceException.
		goTouch02Gbm = goTouch02.GetComponent<GameButtonManager>();
		goTouch03Gbm = goTouch03.GetComponent<GameButtonManager>();
		goTouch04Gbm = goTouch04.GetComponent<GameButtonManager>();
		goTouch05Gbm = goTouch05.GetComponent<GameButtonManager>();
		goTouch06Gbm = goTouch06.GetComponent<GameButtonManager>();
		goTouch07Gbm = goTouch07.GetComponent<GameButtonManager>();
		goTouch08Gbm = goTouch08.GetComponent<GameButtonManager>();
		goTouch09Gbm = goTouch09.GetComponent<GameButtonManager>();
		goTouch10Gbm = goTouch10.GetComponent<GameButtonManager>();
		// Every touch gets the same pair, functionName "comment" and strArgument "Hole", so right
		// after objAwake no touch area differs from another; giving one touch its own reaction
		// means changing its pair.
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
		// After this the icon managers, colliders and sprites are cached, then goCharaLarge and
		// goAube4Comp are hidden.
		goTouch10Gbm.strArgument = "Hole";

		// アイテムアイコン「Aube」のゲームボタンマネージャーコンポーネントを取得	
		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();

		// アイテムアイコン「蜘蛛の巣」のゲームボタンマネージャーコンポーネントを取得	
		itemIconNataGbm = goIconNata.GetComponent<GameButtonManager>();

		// アイテムアイコン「傘」のゲームボタンマネージャーコンポーネントを取得	
		itemIconUmbrellaGbm = goIconUmbrella.GetComponent<GameButtonManager>();

		// アイテムアイコン「ゴミスコップ」のゲームボタンマネージャーコンポーネントを取得	
		itemIconScoopGbm = goIconScoop.GetComponent<GameButtonManager>();

		// アイテムアイコン「ヘラ」のゲームボタンマネージャーコンポーネントを取得	
		itemIconHeraGbm = goIconHera.GetComponent<GameButtonManager>();

		// 蜘蛛の巣に絡まったAubeをした画像オブジェクトを取得
		goZmNataImg = goZmNata.transform.FindChild("Img").gameObject;

		// アイテムアイコン「Aube」のタップ判定用BoxCollider取得
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();

		// アイテムアイコン「傘」のタップ判定用BoxCollider取得
		bcIconUmbrella = goIconUmbrella.GetComponent<BoxCollider>();

		// アイテムアイコン「ゴミスコップ」のタップ判定用BoxCollider取得
		bcIconScoop = goIconScoop.GetComponent<BoxCollider>();

		// アイテムアイコン「ヘラ」のタップ判定用BoxCollider取得
		bcIconHera = goIconHera.GetComponent<BoxCollider>();

		// アイテムアイコン「Aube」のイメージオブジェクトに格納したスプライトを取得
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();

		// Aube画像オブジェクトに格納したスプライトを取得
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// 蜘蛛の巣に絡まったAube画像オブジェクトに格納したスプライトを取得
		uisgoZmNataImg = goZmNataImg.GetComponent<UISprite>();

		// ゴミスコップ獲得演出で表示オン状態になっているヒロインイメージを非表示にする
		goCharaLarge.SetActive(false);
		
		// Aubeコンプオブジェクトは非表示
		goAube4Comp.SetActive(false);
	}
}
