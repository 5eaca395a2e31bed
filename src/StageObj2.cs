using UnityEngine;

/// <summary>
/// Stage 2 setup on top of GameManager. Before play it hides the heroine, the blood object and the
/// orb composite.
/// </summary>
public class StageObj2 : GameManager
{

	#region メンバ変数の宣言
	/// <summary>
	/// オーブ2コンポーネント
	/// </summary>
	public GameObject goAube2Comp;
	/// <summary>
	/// ヒロイン全体
	/// </summary>
	public GameObject goHeroine;
	/// <summary>
	/// ヒロインの頭のパーツ
	/// </summary>
	public GameObject goHeroine_Face1;
	/// <summary>
	/// ヒロインの容器のパーツ
	/// </summary>
	public GameObject goHeroine_Face2;
	/// <summary>
	/// ヒロインの手のパーツ
	/// </summary>
	public GameObject goHeroine_Face4;
	/// <summary>
	/// はしごデータによる変化
	/// </summary>
	public GameObject goHeroineLadder;
	/// <summary>
	/// ゲットオーブ
	/// </summary>
	public GameObject goAube;
	/// <summary>
	/// 血を調べた時
	/// </summary>
	public GameObject goBlood;
	/// <summary>
	/// ヒロインの手
	/// </summary>
	public GameObject goHandle;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube;
	protected GameObject goZmAubeImg;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube2;
	/// <summary>
	/// ゾンビはしゴ下に登っている状態
	/// </summary>
	public GameObject goZmLadder;
	/// <summary>
	/// ゾンビはしご上に上がった状態
	/// </summary>
	public GameObject goZmLadderUp;
	/// <summary>
	/// ゾンビヒロインの手
	/// </summary>
	public GameObject goZmHandle;
	/// <summary>
	/// オーブアイテムアイコン
	/// </summary>
	public GameObject goIconAube0;
	/// <summary>
	/// itembox1のImg
	/// </summary>
	protected GameObject goIconAube0Img;
	/// <summary>
	/// Filled by objAwake. Only the orb icon gets a collider and sprite cached. The ladder and
	/// handle icons get only their buttons.
	/// </summary>
	protected GameButtonManager itemIconAube0Gbm;
	protected UISprite uisItemIconAube0Img;
	protected BoxCollider bcIconAube0;
	/// <summary>
	/// はしごアイテムアイコン
	/// </summary>
	public GameObject goIconLadder;
	/// <summary>
	/// item画像1
	/// </summary>
	protected GameButtonManager itemIconLadderGbm;
	/// <summary>
	/// 手アイテムアイコン
	/// </summary>
	public GameObject goIconHandle;
	/// <summary>
	/// item画像3
	/// </summary>
	protected GameButtonManager itemIconHandleGbm;

	/// <summary>
	/// 脈をとる時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi1;
	/// <summary>
	/// 窯を掘る時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi2;
	/// <summary>
	/// パーツを触る時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi3;
	/// <summary>
	/// オーブを殴る時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi4;
	/// <summary>
	/// オーブを舐めた時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi5;
	/// <summary>
	/// はしごでオーブを殴る時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi6;
	/// <summary>
	/// 手でオーブを触る時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi7;
	/// <summary>
	/// ヒロインに血を使う時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi8;
	/// <summary>
	/// ヒロインに3回血を塗った時の吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi9;
	/// <summary>
	/// 手が赤くならないときの吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi10;
	/// <summary>
	/// 窯が開かないときの吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi11;
	/// <summary>
	/// 手が赤くないので掘れないの吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi12;

	/// <summary>
	/// Separate Inspector slots for this class. The same names in other stage classes are unrelated
	/// fields.
	/// </summary>
	public GameObject goStage1_fukidashi1;
	public GameObject goStage1_fukidashi2;
	public GameObject goStage1_fukidashi4;
	/// <summary>
	/// コメントの表示時間
	/// </summary>
	protected float fCommmentTime;
	/// <summary>
	/// クリア時のコメント表示時間
	/// </summary>
	protected float fclearCommmentTime = 3.0f;

	/// <summary>
	/// クリア時の点滅時間
	/// </summary>
	protected float fClearBlinkTime = 0.6f;
	/// <summary>
	/// 点滅時間
	/// </summary>
	protected float fBlinkTime;
	/// <summary>
	/// オーブゲットフラグ
	/// </summary>
	protected bool bAubeGetFlg;
	/// <summary>
	/// オーブ血のフラグ
	/// </summary>
	protected bool bAubeBloodFlg;
	/// <summary>
	/// オーブ選択フラグ
	/// </summary>
	protected bool bItemChoiceAubeFlg;
	/// <summary>
	/// はしごゲットフラグ
	/// </summary>
	protected bool bLadderGetFlg;
	/// <summary>
	/// はしご選択フラグ
	/// </summary>
	protected bool bItemChoiceLadderFlg;
	/// <summary>
	/// 手ゲットフラグ
	/// </summary>
	protected bool bHandleGetFlg;
	/// <summary>
	/// 手選択フラグ
	/// </summary>
	protected bool bItemChoiceHandleFlg;
	/// <summary>
	/// 手血のフラグ
	///</summary>
	protected bool bHandleBloodFlg;
	/// <summary>
	/// Filled from the Img child of goZmAube in objAwake. Null before it runs.
	/// </summary>
	protected UISprite uisgoZmAubeImg;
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

	#endregion

	#region 関数
	/// <summary>
	/// Unity calls message methods by exact name, so objAwake runs only when code calls it. The
	/// cached references are null until then.
	/// </summary>
	protected void objAwake()
	{
		// Both base steps finish before any lookup. The comment defaults below are assigned
		// afterwards, so they replace anything the base steps set on the same buttons.
		baseAwake();
		baseStart();
		// FindChild searches direct children only and returns null on no match. Both objects need
		// a child named "Img", or the .gameObject access throws.
		goIconAube0Img = goIconAube0.transform.FindChild("Img").gameObject;
		goZmAubeImg = goZmAube.transform.FindChild("Img").gameObject;

		// GetComponent returns null when a GameButtonManager is missing. All ten touch objects
		// need one, or the assignments below throw.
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

		//穴
		goTouch01Gbm.functionName = "comment";
		// All ten spots share one handler name and argument, so each shows the same comment
		// regardless of the label above it. Both are strings the compiler does not check.
		goTouch01Gbm.strArgument = "Hole";
		//ふたの付け根
		goTouch02Gbm.functionName = "comment";
		goTouch02Gbm.strArgument = "Hole";
		//スタート位置
		goTouch03Gbm.functionName = "comment";
		goTouch03Gbm.strArgument = "Hole";
		//机
		goTouch04Gbm.functionName = "comment";
		goTouch04Gbm.strArgument = "Hole";
		//椅子
		goTouch05Gbm.functionName = "comment";
		goTouch05Gbm.strArgument = "Hole";
		//棚
		goTouch06Gbm.functionName = "comment";
		goTouch06Gbm.strArgument = "Hole";
		//影
		goTouch07Gbm.functionName = "comment";
		goTouch07Gbm.strArgument = "Hole";
		//キッチン
		goTouch08Gbm.functionName = "comment";
		goTouch08Gbm.strArgument = "Hole";
		//タイル
		goTouch09Gbm.functionName = "comment";
		goTouch09Gbm.strArgument = "Hole";
		//血
		goTouch10Gbm.functionName = "comment";
		goTouch10Gbm.strArgument = "Hole";

		// The ladder and handle icons each need a GameButtonManager. Without one the field stays
		// null.
		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();
		itemIconLadderGbm = goIconLadder.GetComponent<GameButtonManager>();
		itemIconHandleGbm = goIconHandle.GetComponent<GameButtonManager>();
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// The blood object, the heroine and the orb composite all start hidden.
		goBlood.SetActive(false);
		goHeroine.SetActive(false);

		goAube2Comp.SetActive(false);
	}
	#endregion
}
