/*
 * Gallery screen. On Start it plays Bgm02 and hides the lock object locN for each photo whose
 * PlayerPrefs key photoGetNoN is 1; missing keys read as 0 and stay locked. seePhoto opens one of
 * five photo objects and starts its TweenScale. clearPhoto closes all five and calls Reset on
 * their tweens.
 */
using UnityEngine;

public class GalleryScene : MonoBehaviour {

	public GameObject loc1;
	public GameObject loc2;
	public GameObject loc3;
	public GameObject loc4;
	public GameObject loc5;

	public GameObject goPhoto1;
	public GameObject goPhoto2;
	public GameObject goPhoto3;
	public GameObject goPhoto4;
	public GameObject goPhoto5;

	private int photoGetNo1;
	private int photoGetNo2;
	private int photoGetNo3;
	private int photoGetNo4;
	private int photoGetNo5;

	// Use this for initialization
	void Start () {

		AudioManager.instance.Bgm02.Play();

		photoGetNo1 = PlayerPrefs.GetInt("photoGetNo1");
		photoGetNo2 = PlayerPrefs.GetInt("photoGetNo2");
		photoGetNo3 = PlayerPrefs.GetInt("photoGetNo3");
		photoGetNo4 = PlayerPrefs.GetInt("photoGetNo4");
		photoGetNo5 = PlayerPrefs.GetInt("photoGetNo5");

		if (photoGetNo1 == 1) {
			loc1.SetActive (false);
		}
		if (photoGetNo2 == 1) {
			loc2.SetActive (false);
		}
		if (photoGetNo3 == 1) {
			loc3.SetActive (false);
		}
		if (photoGetNo4 == 1) {
			loc4.SetActive (false);
		}
		if (photoGetNo5 == 1) {
			loc5.SetActive (false);
		}


	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Private, but SendMessage, as GameButtonManager uses it, can still reach it by name. A
	/// photoNo outside 1–5 only plays the button sound.
	/// </summary>
	private void seePhoto(int photoNo){
		AudioManager.instance.Button.Play();
		switch(photoNo){
		case 1:
			goPhoto1.SetActive(true);
			goPhoto1.GetComponent<TweenScale>().enabled = true;
			break;
		case 2:
			goPhoto2.SetActive(true);
			goPhoto2.GetComponent<TweenScale>().enabled = true;
			break;
		case 3:
			goPhoto3.SetActive(true);
			goPhoto3.GetComponent<TweenScale>().enabled = true;
			break;
		case 4:
			goPhoto4.SetActive(true);
			goPhoto4.GetComponent<TweenScale>().enabled = true;
			break;
		case 5:
			goPhoto5.SetActive(true);
			goPhoto5.GetComponent<TweenScale>().enabled = true;
			break;
		}

	}

	/// <summary>
	/// Hides and resets all five photos whichever one is open, so it needs every goPhoto field
	/// assigned.
	/// </summary>
	private void clearPhoto(){
		AudioManager.instance.Cancel.Play();
		goPhoto1.SetActive(false);
		goPhoto2.SetActive(false);
		goPhoto3.SetActive(false);
		goPhoto4.SetActive(false);
		goPhoto5.SetActive(false);

		goPhoto1.GetComponent<TweenScale>().Reset();
		goPhoto2.GetComponent<TweenScale>().Reset();
		goPhoto3.GetComponent<TweenScale>().Reset();
		goPhoto4.GetComponent<TweenScale>().Reset();
		goPhoto5.GetComponent<TweenScale>().Reset();
	}
}
