/*
 * Gathers the scene references and progress flags for one stage on top of GameManager, and
 * prepares them in objAwake. objAwake runs the inherited baseAwake and baseStart, then takes the
 * "Img" children of goIconAube0 and goZmAube. It caches the GameButtonManager, BoxCollider and
 * UISprite components the stage uses and gives all ten touch areas the same "comment"/"Hole"
 * setting. It ends by showing goCharaLarge, setting bHeroineFlg to match, and hiding goAube5Comp.
 * Protected references are filled only in objAwake, so it must run before code reads them.
 */
using UnityEngine;

/// <summary>
/// Uses baseAwake, baseStart, goTouch01 to goTouch10 and goCharaLarge from GameManager.
/// </summary>
public class StageObj5 : GameManager {

	/// <summary>
	/// objAwake reads only goAube5Comp from this group, hiding it, so that field must be assigned
	/// before objAwake runs.
	/// </summary>
	public GameObject
		goAube5Comp,			// Aube5コンプオブジェクト
		goSecondfloor,			// ステージ2F
		goGum,				// ガム(ソースオブジェクト)
		goGlass,				// ガラスカバー
		goHandAnime,			// 左目アニメーションスタート箇所
		goHandStop,			// 「腕使え」で止まる前の止まり
		goHandStamp1,			// 手スタンプ１
		goHandStamp2,			// 手スタンプ２
		goHandStamp3,			// 手スタンプ３
		goHandStamp4,			// 手スタンプ４
		goHandStamp5,			// 手スタンプ５
		goFirstFloor;			// ステージ１Ｆ
	public GameObject
		goZmAube;				// Aube群オブジェクト
	protected GameObject
		goZmAubeImg;				// Aube画像オブジェクト(Aube群のうちの１体のオブジェクトのイメージ)
	public GameObject
		goZmAube5;				// 暗闇アルヴ
	/// <summary>
	/// Read from goZmAubeImg's UISprite, so goZmAube needs an "Img" child and that child a
	/// UISprite, or the lookup leaves null.
	/// </summary>
	protected UISprite
		uisgoZmAubeImg;			// Aube画像オブジェクト格納用のスプライト
	public GameObject
		goAube,				// Aube(ソースオブジェクト)
		goZmGum,				// ガム(ワンダーシンデレラにあったオブジェクト)
		goZmUmbrella;			// 傘
	/// <summary>
	/// Source of its own GameButtonManager and BoxCollider, plus an "Img" child whose UISprite is
	/// cached after the child is found.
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
	/// Only the manager is cached for goIconGum; no BoxCollider field exists for it, while
	/// goIconUmbrella gets both.
	/// </summary>
	public GameObject
		goIconGum;			// アイテムアイコン「ガム」
	protected GameButtonManager
		itemIconGumGbm;			// アイテムアイコン「ガム」のゲームボタンマネージャー格納用
	public GameObject
		goIconUmbrella;			// アイテムアイコン「傘」
	protected GameButtonManager
		itemIconUmbrellaGbm;		// アイテムアイコン「傘」のゲームボタンマネージャー格納用
	protected BoxCollider
		bcIconUmbrella;			// アイテムアイコン「傘」のBoxCollider
	public GameObject
		goStage5_fukidashi1,		// 目の声：...(環境音)
		goStage5_fukidashi2,		// 主人公：あたし役に立てなくって...（１ステージ時点から）
		goStage5_fukidashi3,		// ^10^：目さんもう助けるヨ...(環境音)
		goStage5_fukidashi4,		// "20'"：あと目をこっから押して行って「ビリビリ」始めるヨ...（集金人〜：演技中）
		goStage5_fukidashi5,		// "20'"：目をここから押し返しておきますヨ（ビリビリ）：...（ヒロイン演技見ているところ〜）
		goStage5_fukidashi6,		// "20'"：ヨ（って・・・ビリビリ）...（Hit+0時）
		goStage5_fukidashi7,		// "20'"：はい腕触るヨ...（傘獲得イベントのところ）
		goStage5_fukidashi8,
	
		goStage1_fukidashi1,
		goStage1_fukidashi2,
		goStage1_fukidashi4,
		goStage2_fukidashi11,
		goStage2_fukidashi12,
		goStage4_fukidashi3;
	/// <summary>
	/// Not initialised, so both start at 0.
	/// </summary>
	protected float
		fCommmentTime,			// コメントタイマー用
		fBlinkTime;				// 点滅時間用
	/// <summary>
	/// Of these, objAwake sets only bHeroineFlg, to true; the rest start false.
	/// </summary>
	protected bool
		bAubeGetFlg,			// Aube獲得フラグ
		bAubeHandFlg,			// 指紋を見つけたフラグ
		bItemChoiceAubeFlg,		// アイテム「Aube」選択中フラグ
		bUmbrellaGetFlg,		// 傘獲得フラグ
		bItemChoiceUmbrellaFlg,	// アイテム「傘」選択中フラグ
		bGumGetFlg,			// ガム獲得フラグ
		bItemChoiceGumFlg,		// アイテム「ガム」選択中フラグ
		bSecondFloorFlg,		// ２Ｆを発見したフラグ
		bHeroineFlg,			// ヒロインフラグ
		bHandAnimeFlg,			// 手アニメがオンだよフラグ
		bHandStopFlg,			// 手アニメが一時停止フラグ
		bPhoto3GetFlg;			// 写真スタンプ3が出たフラグ
	/// <summary>
	/// Starts at 0; objAwake does not set it.
	/// </summary>
	protected int
		touchNo;				// タッチ番号
	/// <summary>
	/// Protected and unserialized, so these inline values hold until code changes them.
	/// </summary>
	protected float fclearCommmentTime = 3.0f;	// クリアコメントの表示時間
	protected float fClearBlinkTime = 0.6f;	// クリアの点滅時間
	/// <summary>
	/// Filled in objAwake; a touch object lacking a GameButtonManager leaves its field null.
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
		// The closing steps show goCharaLarge and set bHeroineFlg together; changing one without
		// the other leaves the flag out of step with the screen.
		goTouch10Gbm.strArgument = "Hole";

		// アイテムアイコン「Aube」のゲームボタンマネージャーコンポーネントを取得	
		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();

		// アイテムアイコン「ガム」のゲームボタンマネージャーコンポーネントを取得	
		itemIconGumGbm = goIconGum.GetComponent<GameButtonManager>();

		// アイテムアイコン「傘」のゲームボタンマネージャーコンポーネントを取得	
		itemIconUmbrellaGbm = goIconUmbrella.GetComponent<GameButtonManager>();

		// アイテムアイコン「Aube」のタップ判定用BoxCollider取得
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();

		// アイテムアイコン「傘」のタップ判定用BoxCollider取得
		bcIconUmbrella = goIconUmbrella.GetComponent<BoxCollider>();

		// アイテムアイコン「Aube」のイメージオブジェクトに格納したスプライトを取得
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();

		// Aube画像オブジェクトに格納したスプライトを取得
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// ヒロインイメージを表示する
		goCharaLarge.SetActive(true);

		// ヒロインフラグオン
		bHeroineFlg = true;

		// Aubeコンプオブジェクトを非表示
		goAube5Comp.SetActive(false);

	}
}
