/*
 * Sets up one stage of the game on top of GameManager: it holds scene references for hair, orb,
 * speech bubbles and navigation arrows, plus flags and timers for the stage. objAwake runs the
 * inherited setup first, then finds the "Img" child objects, and caches button, sprite and
 * collider components from the icon, orb and ten touch objects. It then gives all ten touch areas
 * the same settings and sets which hair, orb and arrow objects start visible.
 */
using UnityEngine;

public class StageObj1 : GameManager
{
	#region 拡張
	public GameObject HelpPanel;
	#endregion

	#region メンバ変数の宣言
	/// <summary>
	/// オーブ1コンポーネント
	/// </summary>
	public GameObject goAube1Comp;
	/// <summary>
	/// 穴を調べた時の子オブジェクト群
	/// </summary>
	public GameObject goHoleSet;
	/// <summary>
	/// ヘッダーを調べた時の文
	/// </summary>
	public GameObject goHeaderSet;
	/// <summary>
	/// 棚を調べた時の文
	/// </summary>
	public GameObject goCupBoad;
	/// <summary>
	/// 土偶を調べた時の文
	/// </summary>
	public GameObject goUmbrellaTouch;
	/// <summary>
	/// 髪を調べた時の文
	/// </summary>
	public GameObject goHair;
	/// <summary>
	/// オーブゲットフラグ
	/// </summary>
	protected bool bAubeGetFlg;
	/// <summary>
	/// 髪を取った時のフラグ
	///</summary>
	protected bool bAubeHairFlg;
	/// <summary>
	/// オーブ選択フラグ
	/// </summary>
	protected bool bItemChoiceAubeFlg;
	/// <summary>
	/// オーブゲットオブジェクト
	/// </summary>
	public GameObject goAube;
	/// <summary>
	/// ゾンビ用オーブイメージ
	/// </summary>
	public GameObject goZmAube;
	/// <summary>
	/// Filled in by objAwake from the child named "Img" under goZmAube, together with that child's
	/// UISprite.
	/// </summary>
	protected GameObject goZmAubeImg;
	protected UISprite uisgoZmAubeImg;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube1;
	/// <summary>
	/// 右側にある土偶
	/// </summary>
	public GameObject goZmJizou;
	/// <summary>
	/// ゾンビの髪
	/// </summary>
	public GameObject goZmHair;
	/// <summary>
	/// オーブアイコン
	/// </summary>
	public GameObject goIconAube0;
	/// <summary>
	/// itembox1のImg
	/// </summary>
	protected GameObject goIconAube0Img;
	/// <summary>
	/// objAwake fills itemIconAube0Gbm and bcIconAube0 from goIconAube0 itself, and
	/// uisItemIconAube0Img from its "Img" child.
	/// </summary>
	protected GameButtonManager itemIconAube0Gbm;
	protected UISprite uisItemIconAube0Img;
	protected BoxCollider itemKeykColider;
	protected BoxCollider bcIconAube0;

	/// <summary>
	/// バンドの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi1;
	/// <summary>
	/// バンド調べるの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi2;
	/// <summary>
	/// 複数思考吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi3;
	/// <summary>
	/// カップアップの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi4;
	/// <summary>
	/// カップダウンの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi5;
	/// <summary>
	/// 髪なし1のの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi6;
	/// <summary>
	/// オーブの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi7;
	/// <summary>
	/// オーブ装着後のの吹き出し
	/// </summary>
	public GameObject goStage1_fukidashi8;

	/// <summary>
	/// クリア時のレイ
	/// </summary>
	public GameObject Arrow_v1_Hole;
	/// <summary>
	/// objAwake sets the starting visibility of these arrows, shown or hidden one by one.
	/// </summary>
	public GameObject Arrow_v1_Right;
	public GameObject Arrow_Up;
	public GameObject Arrow_v2_Left;
	public GameObject Arrow_v2_Right;
	public GameObject Arrow_v3_Left;
	public GameObject Arrow_v3_Aube;
	public GameObject Arrow_v3_Jizou;
	public GameObject Arrow_v3_ZmAube;//はてな
	public GameObject Arrow_v3_ZmJizouHair;//はてな
	public GameObject Arrow_v4_Left;
	public GameObject Arrow_v4_Right;
	public GameObject Arrow_v5_Right;
	public GameObject Arrow_v5_Left;
	public GameObject Arrow_v6_Right;
	public GameObject Arrow_v6_Left;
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
	/// Cached in objAwake from goTouch01 to goTouch10, which this class inherits from GameManager.
	/// </summary>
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

	protected string secretWord = "1024";
	#endregion

	#region 関数
	/// <summary>
	/// Must run once before any of the cached fields above are read, because objAwake is the only
	/// code here that assigns them.
	/// </summary>
	protected void objAwake()
	{
		// Both inherited setup steps run before any lookup below, so whatever they prepare is
		// ready when this method reads it.
		baseAwake();
		baseStart();
		// Transform.FindChild returns null when there is no child named "Img", and reading
		// .gameObject from null then throws. So goIconAube0 and goZmAube must each have such a
		// child.
		goIconAube0Img = goIconAube0.transform.FindChild("Img").gameObject;
		goZmAubeImg = goZmAube.transform.FindChild("Img").gameObject;

		// GetComponent returns null when the object has no GameButtonManager, and the field writes
		// below would then throw.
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
		// All ten touch areas get the identical pair "comment" and "Hole", whatever the comments
		// above them name. To give one area different behaviour, change the two fields for that
		// manager only.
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

		itemIconAube0Gbm = goIconAube0.GetComponent<GameButtonManager>();
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();
		// Depends on goIconAube0Img from the FindChild call above, so it must stay after that
		// lookup.
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// Both hair objects start shown and the orb component starts hidden, whatever state they
		// had in the scene.
		goHair.SetActive(true);
		goZmHair.SetActive(true);

		goAube1Comp.SetActive(false);

		// Of the sixteen arrows, seven start shown: v1_Right, v2_Right, v3_Aube, v4_Left, v5_Left,
		// v6_Right and v6_Left. The other nine start hidden.
		Arrow_v1_Hole.SetActive(false);
		Arrow_v1_Right.SetActive(true);
		Arrow_Up.SetActive(false);
		Arrow_v2_Left.SetActive(false);
		Arrow_v2_Right.SetActive(true);
		Arrow_v3_Left.SetActive(false);
		Arrow_v3_Aube.SetActive(true);
		Arrow_v3_Jizou.SetActive(false);
		Arrow_v3_ZmJizouHair.SetActive(false);
		Arrow_v3_ZmAube.SetActive(false);
		Arrow_v4_Left.SetActive(true);
		Arrow_v4_Right.SetActive(false);
		Arrow_v5_Right.SetActive(false);
		Arrow_v5_Left.SetActive(true);
		Arrow_v6_Right.SetActive(true);
		Arrow_v6_Left.SetActive(true);
		#endregion

	}
}
