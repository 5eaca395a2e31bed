using UnityEngine;

/// <summary>
/// Stage 3 setup on top of GameManager. Before play it hides the heroine and the orb composite.
/// </summary>
public class StageObj3 : GameManager
{
	#region メンバ変数の宣言
	/// <summary>
	/// オーブ3コンポーネント
	/// </summary>
	public GameObject goAube3Comp;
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
	/// 箱
	/// </summary>
	public GameObject goMouthSet;
	/// <summary>
	/// 出来上がったメス
	/// </summary>
	public GameObject goKnife;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube;
	protected GameObject goZmAubeImg;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube3;
	/// <summary>
	/// ゲットオーブ
	/// </summary>
	public GameObject goAube;
	/// <summary>
	/// ゾンビのハサミ
	/// </summary>
	public GameObject goZmMouth;
	/// <summary>
	/// ゾンビのメス
	/// </summary>
	public GameObject goZmKnife;
	/// <summary>
	/// ハサミの1段目
	/// </summary>
	public GameObject goMouth1;
	/// <summary>
	/// ハサミの2段目
	/// </summary>
	public GameObject goMouth2;
	/// <summary>
	/// ハサミの3段目
	/// </summary>
	public GameObject goMouth3;
	/// <summary>
	/// オーブアイテムアイコン
	/// </summary>
	public GameObject goIconAube0;
	/// <summary>
	/// itembox1のImg
	/// </summary>
	protected GameObject goIconAube0Img;
	protected GameButtonManager itemIconAube0Gbm;
	protected UISprite uisItemIconAube0Img;
	protected BoxCollider bcIconAube0;
	/// <summary>
	/// メスアイテムアイコン
	/// </summary>
	public GameObject goIconKnife;
	/// <summary>
	/// Filled in objAwake from goIconKnife. The knife icon gets no collider or sprite cached.
	/// </summary>
	protected GameButtonManager itemIconKnifeGbm;

	/// <summary>
	/// バショを調べる時の吹き出し１
	/// </summary>
	public GameObject goStage3_fukidashi1;
	/// <summary>
	/// バショを調べる時の吹き出し2
	/// </summary>
	public GameObject goStage3_fukidashi2;
	/// <summary>
	/// 1段だけのときの吹き出し
	/// </summary>
	public GameObject goStage3_fukidashi3;
	/// <summary>
	/// 3段のときの吹き出し
	/// </summary>
	public GameObject goStage3_fukidashi4;
	/// <summary>
	/// 3段でミスが出た時の吹き出し
	/// </summary>
	public GameObject goStage3_fukidashi5;
	/// <summary>
	/// オーブで人体を殴る時の吹き出し
	/// </summary>
	public GameObject goStage3_fukidashi6;
	/// <summary>
	/// 生肉を切った時の吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi1;
	/// <summary>
	/// 何かを切った時の吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi2;
	/// <summary>
	/// 固い肉を切った時の吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi4;
	/// <summary>
	/// 窯が開かないときの吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi11;
	/// <summary>
	/// 手が赤くないので掘れないの吹き出し
	/// </summary>
	public GameObject goStage2_fukidashi12;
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
	/// オーブメスのフラグ
	/// </summary>
	protected bool bAubeMouthFlg;
	/// <summary>
	/// オーブ選択フラグ
	/// </summary>
	protected bool bItemChoiceAubeFlg;
	/// <summary>
	/// メスゲットフラグ
	/// </summary>
	protected bool bKnifeGetFlg;
	/// <summary>
	/// メス選択フラグ
	/// </summary>
	protected bool bItemChoiceKnifeFlg;
	/// <summary>
	/// 写真２ゲットフラグ
	/// </summary>
	protected bool bPhoto2GetFlg;
	/// <summary>
	/// メス溶け始めのフラグ
	///</summary>
	protected bool bKnifeDoolFlg;
	/// <summary>
	/// Protected and not serialized, so it starts false on every new instance.
	/// </summary>
	protected bool bHeroineFlg;

	/// <summary>
	/// Public, so the particle system comes from the Inspector. objAwake never assigns it.
	/// </summary>
	public ParticleSystem	pbloodAubeParticle;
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
	/// Unity only calls message methods with their exact names, so objAwake runs only when code
	/// calls it. Everything cached here is null until then.
	/// </summary>
	protected void objAwake()
	{
		// Base setup runs in full first. The defaults assigned below come later, so they take
		// precedence on the same buttons.
		baseAwake();
		baseStart();
		// FindChild checks direct children only and returns null if none is named "Img". The orb
		// icon and zombie orb both need that child, or .gameObject throws.
		goIconAube0Img = goIconAube0.transform.FindChild("Img").gameObject;
		goZmAubeImg = goZmAube.transform.FindChild("Img").gameObject;

		// Each touch object must carry a GameButtonManager. GetComponent otherwise returns null
		// and the assignments below throw.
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
		// Every spot gets the identical handler and argument, so all give the same comment despite
		// their labels. Both are unchecked strings.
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

		// The orb icon gets its button, collider and sprite cached. The knife icon gets only its
		// button.
		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();
		itemIconKnifeGbm = goIconKnife.GetComponent<GameButtonManager>();
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// The heroine and the orb composite start hidden.
		goHeroine.SetActive(false);

		goAube3Comp.SetActive(false);
	}
	#endregion
}
