/*
 * Makes goZmLung breathe in a 6 s loop. Its scale is tweened to (1.005, 1.1) over 3 s and then
 * back to (1, 1) over 3 s, with the shared StageObj8.bLungAnimeFlg blocking a new pass until the
 * current one ends.
 */
using UnityEngine;
using System.Collections;

public class Lungmove : MonoBehaviour
{
	public GameObject goZmLung;
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		if ( !StageObj8.bLungAnimeFlg ) {
			StartCoroutine("WaitForLung") ;
			
		}
	}
	private void scaleToExpansion()
	{
		// scale
		iTween.ScaleTo(goZmLung,
		               iTween.Hash("x", 1.005, "y", 1.1, "time",3f));

		
	}
	private void scaleToReduction()
	{
		// scale
		iTween.ScaleTo(goZmLung,
		               iTween.Hash("x", 1, "y", 1, "time", 3f));
	}
	
	IEnumerator WaitForLung()
	{
		StageObj8.bLungAnimeFlg = true ;
		scaleToExpansion();
		
		// Each wait equals its tween time, so a scale tween has finished before the next one is
		// issued.
		yield return new WaitForSeconds(3.0f);
		
		scaleToReduction();
		
		yield return new WaitForSeconds(3.0f);
		
		StageObj8.bLungAnimeFlg = false ;
	}
}
