/*
 * Gathers the scene references and progress flags for one stage on top of GameManager, and caches
 * what the stage reads in objAwake. objAwake runs the inherited baseAwake and baseStart, then
 * takes the "Img" children of goIconAube0, goZmAube and the inherited goLid and goLadder. It
 * caches managers and colliders for the Aube, ladder, bar and light icons and gives all ten touch
 * areas the same "comment"/"Hole" setting. It ends by hiding goCharaLarge, setting bHeroineFlg
 * false to match, and hiding goAube6Comp. Protected references are filled only in objAwake, so it
 * must run first.
 */
using UnityEngine;

/// <summary>
/// Uses baseAwake, baseStart, goLid, goLadder, goTouch01 to goTouch10 and goCharaLarge from
/// GameManager.
/// </summary>
public class StageObj6 : GameManager {

	/// <summary>
	/// objAwake reads only goAube6Comp from this group, hiding it; the others stay as assigned.
	/// </summary>
	public GameObject
		goAube6Comp,			// Aube6コンプオブジェクト
		goSecondfloor,			// ２Ｆ
		goUnderGroundfloor,		// 地下
		goToUnderRoomTouch,		// 地下への階段タッチ
		goStoreRoomTouchi,		// 倉庫通路タッチ（入れ替え地点タッチ）
		goHeroinSearch,			// ヒロインを探すオブジェクト
		goFirstFloor,			// ステージ１Ｆ
		goOverRay,				// 上に重なるようにデザインしてある
		goSkin,				// Aubeの皮(ソースオブジェクト)
		goFiestRoomOnUnder,		// 地下の最初の部屋
		goLadderOnMonooki,		// 監視室にある「はしご」
		goBar,				// 棒(ソースオブジェクト)
		goLight;				// 白熱灯型ライト
	/// <summary>
	/// Filled in objAwake from the "Img" children of the inherited goLid and goLadder, not from
	/// goLadderOnMonooki or goZmLadder.
	/// </summary>
	protected GameObject
		goLidImg,				// テーブル蓋のイメージオブジェクト
		goLadderImg;			// 1F地下への階段のイメージオブジェクト

	/// <summary>
	/// Must have an "Img" child, which becomes goZmAubeImg.
	/// </summary>
	public GameObject
		goZmAube;				// Aube群オブジェクト
	protected GameObject
		goZmAubeImg;				// Aube画像オブジェクト(Aube群の内の１体のオブジェクトのイメージ)
	public GameObject
		goZmAube6;				// 暗闇アルヴ
	/// <summary>
	/// Taken from goZmAubeImg, so that child has to be found before this lookup, as objAwake does.
	/// </summary>
	protected UISprite
		uisgoZmAubeImg;			// Aube画像オブジェクトを格納したスプライト
	public GameObject
		goAube,				// Aube(ソースオブジェクト)
		goZmLadder,				// はしご
		goZmBar,				// 棒
		goZmLight;				// 白熱灯型ライト
	/// <summary>
	/// Supplies its own GameButtonManager and BoxCollider, plus an "Img" child whose UISprite is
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
	/// Unlike the Aube icon, no image child or sprite is cached for this one.
	/// </summary>
	public GameObject
		goIconLadder;			// アイテムアイコン「はしご」
	protected GameButtonManager
		itemIconLadderGbm;		// アイテムアイコン「はしご」のゲームボタンマネージャー格納用
	protected BoxCollider
		bcIconLadder;			// アイテムアイコン「はしご」のBoxCollider
	/// <summary>
	/// The bar and light icons each get both a GameButtonManager and a BoxCollider cached in
	/// objAwake.
	/// </summary>
	public GameObject
		goIconBar,				// アイテムアイコン「棒」
		goIconLight;			// アイテムアイコン「白熱灯型ライト」
	protected GameButtonManager
		itemIconBarGbm,			// アイテムアイコン「棒」のゲームボタンマネージャー
		itemIconLightGbm;		// アイテムアイコン「白熱灯型ライト」のゲームボタンマネージャー
	protected BoxCollider
		bcIconBar,				// アイテムアイコン「棒」のBoxCollider
		bcIconLight;			// アイテムアイコン「白熱灯型ライト」のBoxCollider
	public GameObject
		goStage6_fukidashi1,		// ^10^:...（環境音）
		goStage6_fukidashi2,		// ^"20'"^:もういいヨ目さん...
		goStage6_fukidashi3,		// 主人公:...あれ、あたしではないような...はて。
	
		goStage6_fukidashi4,		// (ヒロイン演出で)"20'"：Aube取るヨ...止まった（下への部屋に下った時）
		goStage6_fukidashi5,		// "20'"：キミ重いヨ...床が脆くなっていくヨキミは...（下への部屋に下った時）
		goStage6_fukidashi6,		// "20'"：重イヨ...床が脆くなって行くヨ（下への部屋に下った時）
		goStage6_fukidashi7,		// "20'"：キミは[ComColor:Red]4月1日[-]の事故でお年を召されてますヨ...（Hit3時）
		goStage6_fukidashi8,		// "20'"：皮嫌イヨ...みんな忘れ始めてきて辛いヨて言ってるヨ（ヒロインのアイテム寄生イベント手前）
		goStage6_fukidashi9,		// "20'"：目が動いちゃうから音鳴らさないで（ヒロインのアイテム寄生イベント手前）
		goStage6_fukidashi10,		// "20'"：収穫なかったヨ...取り憑けないヨイヤダヨ
	
		goStage1_fukidashi1,
		goStage1_fukidashi2,
		goStage1_fukidashi4,
		goStage2_fukidashi11,
		goStage2_fukidashi12,
		goStage4_fukidashi3,
		goStage2_fukidashi4;
	/// <summary>
	/// Not initialised, so both start at 0.
	/// </summary>
	protected float
		fCommmentTime,			// コメントタイマー用
		fBlinkTime;			// 点滅時間用
	/// <summary>
	/// All fifteen flags start false; objAwake writes only bHeroineFlg, again to false, so it
	/// matches the hidden goCharaLarge.
	/// </summary>
	protected bool
		bAubeGetFlg,			// Aube獲得フラグ
		bAubeSkinFlg,			// 皮を見つけたフラグ
		bItemChoiceAubeFlg,		// アイテム「Aube」選択中フラグ
		bLadderGetFlg,			// はしご獲得フラグ
		bItemChoiceLadderFlg,	// アイテム「はしご」選択中フラグ
		bBarGetFlg,			// 棒獲得フラグ
		bItemChoiceBarFlg,		// アイテム「棒」選択中フラグ
		bLightGetFlg,			// 白熱灯型ライト獲得フラグ
		bItemChoiceLightFlg,	// アイテム「白熱灯型ライト」選択中フラグ
		bUnderGroundfloorFlg,	// 地下に行ったフラグ
		bHeroineFlg,			// ヒロインフラグ
		bCarpetClearFlg,		// カーペットクリアフラグ
		bOpenLidFlg,			// 蓋を開けたフラグ
		bLadderToUnderRoomFlg,	// 「はしご」で地下に行ったフラグ
		bLightOnFlg;			// スポットライトが光っているフラグ
	/// <summary>
	/// Public and assigned from outside; objAwake does not touch it.
	/// </summary>
	public ParticleSystem
		pbloodAubeParticle;		// 血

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

		// 蓋画像オブジェクトを取得
		goLidImg = goLid.transform.FindChild("Img").gameObject;

		// 地下への階段画像オブジェクトを取得
		goLadderImg = goLadder.transform.FindChild("Img").gameObject;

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
		// All ten touches receive the same "comment"/"Hole" pair, so they behave alike right after
		// objAwake; a touch that should react differently needs its own pair.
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
		// Icon managers and colliders are cached next, then goCharaLarge is hidden and bHeroineFlg
		// cleared together.
		goTouch10Gbm.strArgument = "Hole";

		// アイテムアイコン「Aube」のゲームボタンマネージャーコンポーネントを取得	
		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();

		// アイテムアイコン「はしご」のゲームボタンマネージャーコンポーネントを取得	
		itemIconLadderGbm = goIconLadder.GetComponent<GameButtonManager>();

		// アイテムアイコン「棒」のゲームボタンマネージャーコンポーネントを取得
		itemIconBarGbm = goIconBar.GetComponent<GameButtonManager>();

		// アイテムアイコン「白熱灯型ライト」のゲームボタンマネージャーコンポーネントを取得
		itemIconLightGbm = goIconLight.GetComponent<GameButtonManager>();

		// アイテムアイコン「Aube」のタップ判定用BoxCollider取得
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();

		// アイテムアイコン「はしご」のタップ判定用BoxCollider取得
		bcIconLadder = goIconLadder.GetComponent<BoxCollider>();

		// アイテムアイコン「棒」のタップ判定用BoxCollider取得
		bcIconBar = goIconBar.GetComponent<BoxCollider>();

		// アイテムアイコン「白熱灯型ライト」のタップ判定用BoxCollider取得
		bcIconLight = goIconLight.GetComponent<BoxCollider>();

		// アイテムアイコン「Aube」のイメージオブジェクトに格納したスプライトを取得
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();

		// Aube画像オブジェクトに格納したスプライトを取得
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// ヒロインイメージを表示しない
		goCharaLarge.SetActive(false);

		// ヒロインフラグオフ
		bHeroineFlg = false;

		// Aubeコンプオブジェクトを非表示
		goAube6Comp.SetActive(false);

	}
}
