/*
 * Runs the opening title sequence. Start plays the opening audio and noise animation, then a
 * coroutine waits 20 seconds before switching to the title state, unless toTitle has already made
 * that switch. Once bTitleFlg is set, Update keeps the title's TweenAlpha enabled and adds up time
 * toward a random lightning flash; waitfortime plays the flash and schedules the next one.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// トップシーン
/// </summary>
public class TopSceneController : MonoBehaviour {

	public GameObject goWhiteBg;
	public GameObject goReadSet;
	public GameObject goBlackOverRay;
	public GameObject goTitle;

	public GameObject goNoizAnime;

	/// <summary>
	/// Seconds since the last flash, advanced only while bTitleFlg is true.
	/// </summary>
	private float fLightTime;
	/// <summary>
	/// Delay in seconds before the next flash; whether it is odd or even also picks the flash
	/// pattern.
	/// </summary>
	private float fFlashTime;
	/// <summary>
	/// True while waitfortime runs, so Update does not start a second flash coroutine during one.
	/// </summary>
	private bool bFlashFlg;
	private bool bTitleFlg;

	// Use this for initialization
	void Start () {
		AudioManager.instance.Openning.Play();
		goNoizAnime.SetActive(true);

		// Calls the static isFirstOnToday of a Java plugin class through the Android bridge,
		// passing the current activity.
		AndroidJavaClass amoad = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
		AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
		bool isFirstOnToday = amoad.CallStatic<bool>("isFirstOnToday", activity);
		// The integer overload of Random.Range excludes its maximum, so the first delay is 1 or 2.
		fFlashTime = UnityEngine.Random.Range(1,3);
		goReadSet.SetActive(true);
		StartCoroutine("waitforText");
	}

	// Update is called once per frame
	void Update () {
		if(bTitleFlg){
			if(!goTitle.GetComponent<TweenAlpha>().enabled){
				goTitle.GetComponent<TweenAlpha>().enabled = true;
			}
			fLightTime += Time.deltaTime;
			if ((fFlashTime < fLightTime) && !bFlashFlg){
				flashLight();
			}
		}
	}

	void flashLight (){
		StartCoroutine(waitfortime());
	}

	IEnumerator waitfortime (){
		bFlashFlg = true;
		// Even delays (2 or 4) give one flash lasting 2 seconds; odd delays (1 or 3) give two
		// short flashes 0.2 seconds apart.
		if (fFlashTime % 2 == 0) {
			AudioManager.instance.Thunder.Play();
			goWhiteBg.SetActive(true);
			goWhiteBg.GetComponent<TweenAlpha>().enabled = true;
			yield return new WaitForSeconds(2.0f);
			goWhiteBg.GetComponent<TweenAlpha>().Reset();
			goWhiteBg.SetActive(false);
		} else {
			AudioManager.instance.Thunder.Play();
			goWhiteBg.SetActive(true);
			goWhiteBg.GetComponent<TweenAlpha>().enabled = true;
			yield return new WaitForSeconds(0.2f);
			goWhiteBg.GetComponent<TweenAlpha>().Reset();
			goWhiteBg.SetActive(false);

			yield return new WaitForSeconds(0.2f);
			AudioManager.instance.Thunder.Play();
			goWhiteBg.SetActive(true);
			goWhiteBg.GetComponent<TweenAlpha>().enabled = true;
			yield return new WaitForSeconds(0.5f);
			goWhiteBg.GetComponent<TweenAlpha>().Reset();
			goWhiteBg.SetActive(false);
		}

		fLightTime = 0f;
		// The next delay is 1 to 4; for example, 3 waits 3 seconds and then plays the double
		// flash.
		fFlashTime = UnityEngine.Random.Range(1,5);
		bFlashFlg = false;
	}

	IEnumerator waitforText (){
		yield return new WaitForSeconds(20f);

		// Skipped if toTitle already switched to the title during the 20-second wait, so the music
		// and overlay change only once.
		if (!bTitleFlg) {
			goNoizAnime.SetActive(false);
			AudioManager.instance.Openning.Stop();
			AudioManager.instance.Bgm01.Play();
			goReadSet.SetActive(false);
			goBlackOverRay.SetActive(true);
			bTitleFlg = true;


			yield return new WaitForSeconds(5f);

			goTitle.SetActive(true);
			goTitle.GetComponent<TweenAlpha>().enabled = true;
			iTween.ShakePosition(goTitle, iTween.Hash("x", 0.003, "y",   0.003, "time", 5f));

		}

	}

	void toTitle(){
		goNoizAnime.SetActive(false);
		AudioManager.instance.Openning.Stop();
		AudioManager.instance.Bgm01.Play();
		goReadSet.SetActive(false);
		goBlackOverRay.SetActive(true);
		bTitleFlg = true;
		StartCoroutine(waitforLogo());
	}

	/// <summary>
	/// Unlike waitforText, this does not enable TweenAlpha itself; Update does that each frame
	/// while bTitleFlg is true.
	/// </summary>
	IEnumerator waitforLogo (){
		yield return new WaitForSeconds(5f);

		goTitle.SetActive(true);
		iTween.ShakePosition(goTitle, iTween.Hash("x", 0.003, "y",   0.003, "time", 5f));

	}


	void resetPrefs(){
		GameinfoScript.deleteAllPlayerPrefs();
	}

}
