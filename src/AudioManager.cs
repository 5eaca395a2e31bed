/*
 * Holds one AudioSource per game sound, assigned in the Inspector, and publishes itself through
 * the static instance field so other scripts play sounds as AudioManager.instance.Button.Play().
 * Awake overwrites instance each time an AudioManager wakes, so with several in a scene the last
 * one wins. Nothing here keeps the object alive across scene loads. Callers hit a null reference
 * if no AudioManager has awakened yet.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	public static AudioManager instance;
	
	public AudioSource Start;
	public AudioSource Button;
	public AudioSource Cancel;
	public AudioSource Bgm01;
	public AudioSource Stage;
	public AudioSource Subtitle;
	public AudioSource Bgm02;
	public AudioSource Item;
	public AudioSource ItemSelect;
	public AudioSource ItemZoom;
	public AudioSource View;
	public AudioSource Zoom;
	public AudioSource Door;
	public AudioSource Clear;
	public AudioSource Face;
	public AudioSource Nigasanai;
	public AudioSource Aube;
	public AudioSource AubeSet;
	public AudioSource Dial;
	public AudioSource Unlock;
	public AudioSource Open;
	public AudioSource Drawer;
	public AudioSource Photo;
	public AudioSource Gasagoso;
	public AudioSource Thunder;
	public AudioSource Water;
	public AudioSource Doll;
	public AudioSource Break;
	public AudioSource Hand;
	public AudioSource Arm;
	public AudioSource Gum;
	public AudioSource light;
	public AudioSource Himei;
	public AudioSource Blind;
	public AudioSource Goki02;
	public AudioSource Monooto;
	public AudioSource Dota;
	public AudioSource Bar;
	public AudioSource Scop;
	public AudioSource Eye;
	public AudioSource Heart;
	public AudioSource Heart2;
	public AudioSource Mouth01;
	public AudioSource Mouth02;
	public AudioSource Mouth03;
	public AudioSource Parasol;
	public AudioSource CloseMouth;
	public AudioSource HappyEnd;
	public AudioSource BadEnd;
	public AudioSource Openning;

	void Awake(){
		instance = this;
	}
}
