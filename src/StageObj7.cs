/*
 * Gathers the scene references and progress flags for one stage on top of GameManager, and caches
 * what the stage reads in objAwake. objAwake runs the inherited baseAwake and baseStart, then
 * takes the "Img" children of goIconAube0 and goZmAube. It caches managers and colliders for the
 * Aube, gum and driver icons and gives all ten touch areas the same "comment"/"Hole" setting. It
 * ends by hiding goCharaLarge, setting bHeroineFlg false to match, and hiding goAube7Comp.
 * Protected references are filled only in objAwake, so it must run before code reads them.
 */
using UnityEngine;

/// <summary>
/// Uses baseAwake, baseStart, goTouch01 to goTouch10 and goCharaLarge from GameManager.
/// </summary>
public class StageObj7 : GameManager {

	/// <summary>
	/// objAwake reads only goAube7Comp from this group, hiding it, so it must be assigned before
	/// objAwake runs.
	/// </summary>
	public GameObject
		goAube7Comp,			// Aube7コンプオブジェクト
		goSecondfloor,			// ２Ｆ
		goUnderGroundfloor,		// 地下
		goDoll,				// 人形オブジェクト
		goGum,				// ガム
		goBlindTouch,			// 目（救うボタンなので、Hit時は押せないようにする）
		goToiletTouch,			// トイレのタッチ
		goFirstFloor,			// ステージ１Ｆ
		goDriver,				// ドライバー
		goFiestRoomOnUnder,		// 地下の最初の部屋
		goLadderOnMonooki,		// 監視室にある「はしご」
		goBar,				// 棒(ソースオブジェクト)
		goLight;				// 白熱灯型ライト

	/// <summary>
	/// Must have an "Img" child, which becomes goZmAubeImg.
	/// </summary>
	public GameObject
		goZmAube;				// Aube群オブジェクト
	protected GameObject
		goZmAubeImg;				// Aube画像オブジェクト(Aube群の内の１体のオブジェクトのイメージ)
	public GameObject
		goZmAube7;				// 暗闇アルヴ
	/// <summary>
	/// Read from goZmAubeImg's UISprite after that child is found.
	/// </summary>
	protected UISprite
		uisgoZmAubeImg;			// Aube画像オブジェクトを格納したスプライト
	public GameObject
		goAube,				// Aube(ソースオブジェクト)
		goZmGum,				// ガム(ワンダーシンデレラにあったオブジェクト)
		goZmDriver,				// ドライバー
		goZmBlind,				// 盲目(定位置で固定する黒ではない目)
		goZmBlindEyeSet,			// 盲目の目クローズ目(着弾指定用)
		goZmBlindEye;			// 盲目(黒い方の、ゲージ溜まったら飛んでくる方の目だよ)
	/// <summary>
	/// Supplies its own GameButtonManager and BoxCollider, plus an "Img" child whose UISprite is
	/// cached.
	/// </summary>
	public GameObject
		goIconAube0;			// アイテムアイコン「Aube」
	protected GameObject
		goIconAube0Img;			// アイテムアイコン「Aube」のイメージオブジェクト
	protected GameButtonManager
		itemIconAube0Gbm;			// アイテムアイコン「Aube」のゲームボタンマネージャー格納用
	protected UISprite
		uisItemIconAube0Img;		// アイテムアイコン「Aube」のイメージオブジェクト格納用のスプライト
	protected BoxCollider
		bcIconAube0;			// アイテムアイコン「Aube」のタップ判定用BoxCollider
	/// <summary>
	/// The gum and driver icons each get both a GameButtonManager and a BoxCollider cached in
	/// objAwake.
	/// </summary>
	public GameObject
		goIconGum;			// アイテムアイコン「ガム」
	protected GameButtonManager
		itemIconGumGbm;			// アイテムアイコン「ガム」のゲームボタンマネージャー格納用
	protected BoxCollider
		bcIconGum;				// アイテムアイコン「ガム」のBoxCollider
	public GameObject
		goIconDriver;			// アイテムアイコン「ドライバー」
	protected GameButtonManager
		itemIconDriverGbm;		// アイテムアイコン「ドライバー」のゲームボタンマネージャー格納用
	protected BoxCollider
		bcIconDriver;			// アイテムアイコン「ドライバー」のBoxCollider
	public GameObject
		goStage7_fukidashi1,
		goStage7_fukidashi2,
		goStage7_fukidashi3,
		goStage7_fukidashi4,
		goStage7_fukidashi5,
		goStage7_fukidashi6,
		goStage7_fukidashi7,
		goStage7_fukidashi8,
	
		goStage1_fukidashi1,
		goStage1_fukidashi2,
		goStage1_fukidashi4,
		goStage2_fukidashi11,
		goStage2_fukidashi12,
		goStage4_fukidashi3,
		goStage2_fukidashi4,
		goStage5_fukidashi2;
	/// <summary>
	/// Not initialised, so both start at 0.
	/// </summary>
	protected float
		fCommmentTime,				// コメントタイマー用
		fBlinkTime;					// 点滅時間用
	/// <summary>
	/// All fourteen flags start false; objAwake writes only bHeroineFlg, to false, alongside hiding
	/// goCharaLarge.
	/// </summary>
	protected bool
		bAubeGetFlg,				// Aube獲得フラグ
		bAubeEyeFlg,				// 目を発見したフラグ
		bEyeSetFlg,				// 目クローズを表示するフラグ
		bItemChoiceAubeFlg,			// アイテム「Aube」選択中フラグ
		bGumGetFlg,					// ガム獲得フラグ
		bItemChoiceGumFlg,			// アイテム「ガム」選択中フラグ
		bDriverGetFlg,				// ドライバー獲得フラグ
		bItemChoiceDriverFlg,		// アイテム「ドライバー」選択中フラグ
		bHeroineFlg,				// ヒロインフラグ
		bPhoto4GetFlg,				// 写真4枚目獲得フラグ
		bHeroineMoveFlg,			// 主人公が動いているフラグ
		bHeroineFearFlg,			// ヒロインが恐怖状態フラグ
		bHeroineHimeiFlg,			// ヒロインが絶命フラグ
		bEyeDiscoveryFlg;			// 盲目見つかったフラグ
	/// <summary>
	/// Starts at 0; objAwake does not set it.
	/// </summary>
	protected int
		talkNo;						// ヒロインの死がカウントダウン開始時のコメント表示用

	/// <summary>
	/// Protected and unserialized, so these inline values hold until code changes them.
	/// </summary>
	protected float fclearCommmentTime = 3.0f;	// クリアコメントの表示時間
	protected float fClearBlinkTime = 0.6f;	// クリアの点滅時間
	/// <summary>
	/// Filled in objAwake; a touch object without a GameButtonManager leaves its field null.
	/// </summary>
	protected GameButtonManager
		goTouch01Gbm,			// タッチ01のゲームボタンマネージャー格納用
		goTouch02Gbm,			// タッチ02のゲームボタンマネージャー格納用
		goTouch03Gbm,			// タッチ03のゲームボタンマネージャー格納用
		goTouch04Gbm,			// タッチ04のゲームボタンマネージャー格納用
		goTouch05Gbm,			// タッチ05のゲームボタンマネージャー格納用
		goTouch06Gbm,			// タッチ06のゲームボタンマネージャー格納用
		goTouch07Gbm,			// タッチ07のゲームボタンマネージャー格納用
		goTouch08Gbm,			// タッチ08のゲームボタンマネージャー格納用
		goTouch09Gbm,			// タッチ09のゲームボタンマネージャー格納用
		goTouch10Gbm;			// タッチ10のゲームボタンマネージャー格納用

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

		// 各タッチのゲームボタンマネージャーコンポーネントを取得	
		goTouch01Gbm = goTouch01.GetComponent<GameButtonManager>();
		// If any touch object has no GameButtonManager, its functionName assignment below throws
		// NullReferenceException.
		goTouch02Gbm = goTouch02.GetComponent<GameButtonManager>();
		goTouch03Gbm = goTouch03.GetComponent<GameButtonManager>();
		goTouch04Gbm = goTouch04.GetComponent<GameButtonManager>();
		goTouch05Gbm = goTouch05.GetComponent<GameButtonManager>();
		goTouch06Gbm = goTouch06.GetComponent<GameButtonManager>();
		goTouch07Gbm = goTouch07.GetComponent<GameButtonManager>();
		goTouch08Gbm = goTouch08.GetComponent<GameButtonManager>();
		goTouch09Gbm = goTouch09.GetComponent<GameButtonManager>();
		goTouch10Gbm = goTouch10.GetComponent<GameButtonManager>();
		// All ten touches receive the identical "comment"/"Hole" pair, so none differs from
		// another after objAwake.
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
		// Icon lookups follow, then goCharaLarge is hidden and bHeroineFlg cleared together so
		// flag and screen agree.
		goTouch10Gbm.strArgument = "Hole";

		// アイテムアイコン「Aube」のゲームボタンマネージャーコンポーネントを取得	
		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();

		// アイテムアイコン「ガム」のゲームボタンマネージャーを取得
		itemIconGumGbm = goIconGum.GetComponent<GameButtonManager>();

		// アイテムアイコン「ドライバー」のゲームボタンマネージャーを取得
		itemIconDriverGbm = goIconDriver.GetComponent<GameButtonManager>();

		// アイテムアイコン「Aube」のタップ判定用BoxCollider取得
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();

		// アイテムアイコン「ガム」のタップ判定用BoxCollider取得
		bcIconGum = goIconGum.GetComponent<BoxCollider>();

		// アイテムアイコン「ドライバー」のタップ判定用BoxCollider取得
		bcIconDriver = goIconDriver.GetComponent<BoxCollider>();

		// アイテムアイコン「Aube」のイメージオブジェクトに格納したスプライトを取得
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();

		// Aube画像オブジェクトに格納したスプライトを取得
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// ヒロインイメージを表示しない
		goCharaLarge.SetActive(false);

		// ヒロインフラグオフ
		bHeroineFlg = false;

		// Aubeコンプオブジェクトを非表示
		goAube7Comp.SetActive(false);
	}
}
