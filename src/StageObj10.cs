using UnityEngine;

/// <summary>
/// Final-stage setup on top of GameManager. Unlike the other stages it caches buttons and colliders
/// for six item icons and clears a static flag, but it sets no arrow states.
/// </summary>
public class StageObj10 : GameManager
{
	#region メンバ変数の宣言
	/// <summary>
	/// トップの吹き出し
	/// </summary>
	public GameObject goHeaderSet;
	/// <summary>
	/// スタートの吹き出し
	/// </summary>
	public GameObject goFooterSet;
	/// <summary>
	/// アイコン3がセットされたとき
	/// </summary>
	public GameObject goIconSet;
	/// <summary>
	/// エンドパネル
	/// </summary>
	public GameObject goPanelViewEnd;
	/// <summary>
	/// グットエンドベース
	/// </summary>
	public GameObject goGoodEndBase;
	/// <summary>
	/// 背景
	/// </summary>
	public GameObject goGoodEndBg;
	/// <summary>
	/// キャラクター背景
	/// </summary>
	public GameObject goGoodEnd_CharaBg;
	/// <summary>
	/// テキスト背景
	/// </summary>
	public GameObject goGoodEnd_TextBg;
	/// <summary>
	/// フィニッシュ
	/// </summary>
	public GameObject goGoodEnd_Fin;
	/// <summary>
	/// ホワイトレイ
	/// </summary>
	public GameObject goGoodEnd_white1;
	/// <summary>
	/// ホワイトレイ
	/// </summary>
	public GameObject goGoodEnd_white2;
	/// <summary>
	/// 血
	/// </summary>
	public GameObject goBlood1;
	public GameObject goBlood2;
	public GameObject goBlood3;
	public GameObject goBlood4;
	public GameObject goBlood5;
	public GameObject goBlood6;
	public GameObject goBlood7;
	public GameObject goBlood8;
	public GameObject goBlood9;
	public GameObject goBlood10;
	/// <summary>
	/// バットエンドベース
	/// </summary>
	public GameObject goBadEndBase;
	/// <summary>
	/// テキスト背景
	/// </summary>
	public GameObject goBadEnd_TextBg1;
	public GameObject goBadEnd_TextBg2;
	/// <summary>
	/// フィニッシュ
	/// </summary>
	public GameObject goBadEnd_Fin;
	/// <summary>
	/// 顔の黒
	/// </summary>
	public GameObject goBadEnd_Black1;
	public GameObject goBadEnd_Black2;
	/// <summary>
	/// ノイズ
	/// </summary>
	public GameObject goBadEnd_Noiz;
	/// <summary>
	/// アウベコンポジアウベゾンビコンポーザー
	/// </summary>
	public GameObject goAube10Comp;

	public GameObject goOverRayText;
	public GameObject goUmbrellaEnd;
	/// <summary>
	/// ドア親
	/// </summary>
	public GameObject goDoorBaseAll;
	/// <summary>
	/// ドアが消えた時に開く穴
	/// </summary>
	public GameObject goDoorTouchHoll;
	/// <summary>
	/// 歯の上の画像
	/// </summary>
	public GameObject goToothUp;
	/// <summary>
	/// 歯の下の画像
	/// </summary>
	public GameObject goToothUnder;
	/// <summary>
	/// 最終画面の後ろの画像
	/// </summary>
	public GameObject goBackGround;
	/// <summary>
	/// 3人のヒロインが写った写真
	/// </summary>
	public GameObject goHeroineBackGround;
	/// <summary>
	/// ドアの枠
	/// </summary>
	public GameObject goDoorFrame;
	/// <summary>
	/// オーバーレイ
	/// </summary>
	public GameObject goOverRay1;
	public GameObject goOverRay2;
	public GameObject goOverRay3;
	/// <summary>
	/// 2階
	/// </summary>
	public GameObject goSecondfloor;
	/// <summary>
	/// 地下1階
	/// </summary>
	public GameObject goUnderGroundfloor;
	/// <summary>
	/// 目の絵のパーツ
	/// </summary>
	public GameObject goEyeLeft;
	/// <summary>
	/// ヘラの絵のパーツ
	/// </summary>
	public GameObject goHera;
	/// <summary>
	/// 目の絵のパーツ
	/// </summary>
	public GameObject goEyeRight;
	/// <summary>
	/// 1階
	/// </summary>
	public GameObject goFirstFloor;
	/// <summary>
	/// 冷蔵庫の引き出し
	/// </summary>
	public GameObject goDrawerTouch;
	/// <summary>
	/// 照明1
	/// </summary>
	public GameObject goLight_NoInRight;
	/// <summary>
	/// 照明1
	/// </summary>
	public GameObject goLight_NoInLeft;
	/// <summary>
	/// 照明2
	/// </summary>
	public GameObject goLight_Right;
	/// <summary>
	/// 照明2
	/// </summary>
	public GameObject goLight_Left;
	/// <summary>
	/// 1階と2階の矢印
	/// </summary>
	public GameObject goFiestRoomOnUnder;
	/// <summary>
	/// ヒロイン
	/// </summary>
	public GameObject goLightInDrawer;
	/// <summary>
	/// オーブ
	/// </summary>
	public GameObject goAube;
	/// <summary>
	/// 心臓ゾンビ
	/// </summary>
	public GameObject goHeartInRefrigerator;
	/// <summary>
	/// スカルベース
	/// </summary>
	public GameObject goZmSkullBase;
	/// <summary>
	/// スカルの頭部だけ
	/// </summary>
	public GameObject goZmSkullHead;
	/// <summary>
	/// スカルの中の照明
	/// </summary>
	public GameObject goLightInSkull;
	/// <summary>
	/// 右の目
	/// </summary>
	public GameObject goZmEyeRightInSkull;
	/// <summary>
	/// 左の目
	/// </summary>
	public GameObject goZmEyeLeftInSkull;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube;
	protected GameObject goZmAubeImg;
	/// <summary>
	/// ゾンビオーブゲットオブジェクト
	/// </summary>
	public GameObject goZmAube10;
	/// <summary>
	/// オーブアイコンのゾンビ
	/// </summary>
	public GameObject goZmEyeRight;

	public GameObject goZmEyeLeft;
	public GameObject goZmHera;
	public GameObject goZmUmbrella;
	public GameObject goZmLight;


	/// <summary>
	/// オーブアイコン
	/// </summary>
	public GameObject goIconAube0;
	/// <summary>
	/// itembox1のImg
	/// </summary>
	protected GameObject goIconAube0Img;
	protected GameButtonManager itemIconAube0Gbm;
	protected BoxCollider bcIconAube0;
	/// <summary>
	/// 瞳右アイコン
	/// </summary>
	public GameObject goIconEyeRight;
	/// <summary>
	/// item画像右
	/// </summary>
	protected GameObject goIconEyeRightImg;

	protected GameButtonManager itemIconEyeRightGbm;
	protected BoxCollider bcIconEyeRight;

	/// <summary>
	///  瞳左アイコン
	/// </summary>
	public GameObject goIconEyeLeft;
	/// <summary>
	/// item画像左
	/// </summary>
	protected GameObject goIconEyeLeftImg;

	protected GameButtonManager itemIconEyeLeftGbm;
	protected BoxCollider bcIconEyeLeft;

	/// <summary>
	///  詫びアイテムアイコン
	/// </summary>
	public GameObject goIconHera;
	/// <summary>
	/// item画像
	/// </summary>
	protected GameObject goIconHeraImg;
	protected GameButtonManager itemIconHeraGbm;
	protected BoxCollider bcIconHera;
	/// <summary>
	///  傘アイテムアイコン
	/// </summary>
	public GameObject goIconUmbrella;
	/// <summary>
	/// item画像
	/// </summary>
	protected GameObject goIconUmbrellaImg;
	protected GameButtonManager itemIconUmbrellaGbm;
	protected BoxCollider bcIconUmbrella;


	/// <summary>
	///  電球アイテムアイコン
	/// </summary>
	public GameObject goIconLight;
	/// <summary>
	/// item画像
	/// </summary>
	protected GameObject goIconLightImg;
	protected GameButtonManager itemIconLightGbm;
	protected BoxCollider bcIconLight;

	/// <summary>
	/// オーブゲットフラグ
	/// </summary>
	protected bool bAubeGetFlg;
	/// <summary>
	/// オーブヒロインのフラグ
	/// </summary>
	protected bool bAubeHeartFlg;
	/// <summary>
	/// オーブ選択フラグ
	/// </summary>
	protected bool bItemChoiceAubeFlg;
	/// <summary>
	/// 瞳右ゲットフラグ
	/// </summary>
	protected bool bEyeRightGetFlg;
	/// <summary>
	/// 瞳右選択フラグ
	/// </summary>
	protected bool bItemChoiceEyeRightFlg;
	/// <summary>
	/// 瞳左ゲットフラグ
	/// </summary>
	protected bool bEyeLeftGetFlg;
	/// <summary>
	/// 瞳左選択フラグ
	/// </summary>
	protected bool bItemChoiceEyeLeftFlg;
	/// <summary>
	/// ヘラアイテムゲットフラグ
	/// </summary>
	protected bool bHeraGetFlg;
	/// <summary>
	/// ヘラアイテム選択フラグ
	/// </summary>
	protected bool bItemChoiceHeraFlg;
	/// <summary>
	/// 傘アイテムゲットフラグ
	/// </summary>
	protected bool bUmbrellaGetFlg;
	/// <summary>
	/// 傘アイテム選択フラグ
	/// </summary>
	protected bool bItemChoiceUmbrellaFlg;
	/// <summary>
	/// 電球アイテムゲットフラグ
	/// </summary>
	protected bool bLightGetFlg;
	/// <summary>
	/// 電球アイテム選択フラグ
	/// </summary>
	protected bool bItemChoiceLightFlg;
	/// <summary>
	/// 目を取った時のフラグ
	///</summary>
	protected bool bHeadOpenFlg;
	/// <summary>
	/// 瞳右を取った時のフラグ
	///</summary>
	protected bool bEyeRightSetFlg;
	/// <summary>
	/// 瞳左を取った時のフラグ
	///</summary>
	protected bool bEyeLeftSetFlg;
	/// <summary>
	/// 照明を取った時のフラグ
	///</summary>
	protected bool bLightSetFlg;
	/// <summary>
	/// オーブドア装着のフラグ
	///</summary>
	protected bool bAubeDoorSetFlg;

	/// <summary>
	/// バラの3Dのふきだし
	/// </summary>
	public GameObject goStage10_fukidashi1;
	/// <summary>
	/// バラの2Dのふきだし
	/// </summary>
	public GameObject goStage10_fukidashi2;
	/// <summary>
	/// キャラが全て映っている写真の吹き出し
	/// </summary>
	public GameObject goStage10_fukidashi3;
	/// <summary>
	/// 1階の吹き出し
	/// </summary>
	public GameObject goStage10_fukidashi4;
	/// <summary>
	/// 歯の吹き出し
	/// </summary>
	public GameObject goStage10_fukidashi5;
	/// <summary>
	/// 入口から降りる際の吹き出し
	/// </summary>
	public GameObject goStage10_fukidashi6;
	/// <summary>
	/// 2階にドアのふきだし
	/// </summary>
	public GameObject goStage10_fukidashi7;
	/// <summary>
	/// 照明1のふきだし
	/// </summary>
	public GameObject goStage10_fukidashi8;
	/// <summary>
	/// 照明2のふきだし
	/// </summary>
	public GameObject goStage10_fukidashi9;
	/// <summary>
	/// 左の目のふきだし　照明なし
	/// </summary>
	public GameObject goStage10_fukidashi10;
	/// <summary>
	/// 右の目のふきだし　照明なし
	/// </summary>
	public GameObject goStage10_fukidashi11;
	/// <summary>
	/// ドアは開かないのふきだし
	/// </summary>
	public GameObject goStage10_fukidashi12;
	/// <summary>
	/// These slots carry other stages' names but belong to this class alone. Each scene assigns its
	/// own objects to them in the Inspector.
	/// </summary>
	public GameObject goStage1_fukidashi1;
	public GameObject goStage1_fukidashi2;
	public GameObject goStage1_fukidashi4;
	public GameObject goStage2_fukidashi11;
	public GameObject goStage2_fukidashi12;
	public GameObject goStage4_fukidashi4;
	public GameObject goStage4_fukidashi3;
	public GameObject goStage4_fukidashi5;
	public GameObject goStage6_fukidashi4;
	/// <summary>
	/// ドア開閉フラグ
	/// </summary>
	protected bool bDoorEscapeFlg;
	/// <summary>
	/// Static, so one value is shared by every StageObj10 and survives scene loads. The initializer
	/// runs only once per domain, which is why objAwake clears it again.
	/// </summary>
	public static bool bHeartAnimeFlg = false;
	/// <summary>
	/// セーブフラグ
	/// </summary>
	protected bool bSavesFlag;
	/// <summary>
	/// ヒロインフラグ
	/// </summary>
	protected bool bHeroineFlg;
	/// <summary>
	/// 読んだフラグ
	/// </summary>
	protected bool bComment11Flg;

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
	/// Filled in objAwake from the Img children of goZmAube and goIconAube0. Null before it runs.
	/// </summary>
	protected UISprite uisgoZmAubeImg;
	protected UISprite uisItemIconAube0Img;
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
	/// Unity matches message methods by exact name, so objAwake runs only when code calls it. Run
	/// it before anything reads the cached icon buttons or colliders.
	/// </summary>
	protected void objAwake()
	{
		// Both base steps run before any lookup here. The comment defaults assigned below are
		// written later, so they override whatever the base steps left on those buttons.
		baseAwake();
		baseStart();
		// FindChild looks only at direct children and returns null when nothing is named "Img".
		// Both the orb icon and the zombie orb need that child, or .gameObject throws.
		goIconAube0Img = goIconAube0.transform.FindChild("Img").gameObject;
		goZmAubeImg = goZmAube.transform.FindChild("Img").gameObject;

		// GetComponent gives null when the object has no GameButtonManager. Every one of the ten
		// touch objects must carry one, or the assignments below throw.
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
		// Every spot gets the same handler and argument, so all ten give the same comment whatever
		// their label says. Renaming the handler is not caught at compile time because it is named
		// by a string.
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
		// Each of the six icons must carry both a GameButtonManager and a BoxCollider.
		// GetComponent leaves the field null otherwise.
		itemIconEyeRightGbm = goIconEyeRight.GetComponent<GameButtonManager>();
		itemIconEyeLeftGbm = goIconEyeLeft.GetComponent<GameButtonManager>();
		itemIconHeraGbm = goIconHera.GetComponent<GameButtonManager>();
		itemIconUmbrellaGbm = goIconUmbrella.GetComponent<GameButtonManager>();
		itemIconLightGbm = goIconLight.GetComponent<GameButtonManager>();
		bcIconAube0 = goIconAube0.GetComponent<BoxCollider>();
		bcIconEyeRight = goIconEyeRight.GetComponent<BoxCollider>();
		bcIconEyeLeft = goIconEyeLeft.GetComponent<BoxCollider>();
		bcIconHera = goIconHera.GetComponent<BoxCollider>();
		bcIconUmbrella = goIconUmbrella.GetComponent<BoxCollider>();
		bcIconLight = goIconLight.GetComponent<BoxCollider>();
		// Only the orb icon and the zombie orb get a sprite cached. The eye, hera, umbrella and
		// light icons keep only their button and collider.
		uisItemIconAube0Img = goIconAube0Img.GetComponent<UISprite>();
		uisgoZmAubeImg = goZmAubeImg.GetComponent<UISprite>();

		// The large character and the orb composite start hidden, and the heroine flag starts off
		// before play begins.
		goCharaLarge.SetActive(false);
		bHeroineFlg = false;
		goAube10Comp.SetActive(false);
		// Cleared on every setup so a value left by an earlier play does not carry into this one.
		bHeartAnimeFlg = false;
		#endregion
	}
}
