/*
 * Makes the attached object pulse in a loop. Each pass scales it up while tweening it to local y
 * ExpansionMoveY, then scales it back while tweening it to local y ReductionMoveY. ReductionMoveY
 * has no initializer, so it is 0 unless set on the component. The shared StageObj10.bHeartAnimeFlg
 * is held true for the length of a pass, so only one pass runs at a time.
 */
using UnityEngine;
using System.Collections;

public class Heartmove : MonoBehaviour
{
	
	// Heart
	public float ReductionMoveY;
	/// <summary>
	/// These are inspector-tunable defaults: expansion to 1.1 scale and local y 20 over 0.5 s, and
	/// reduction to scale 1 over 1.5 s.
	/// </summary>
	public float ExpansionScalX = 1.1F;
	public float ExpansionScalY = 1.1F;
	public float ExpansionScalTime = 0.5F;
	public float ExpansionMoveY = 20;
	public float ExpansionMoveTime = 0.5F;
	public float ReductionScalX = 1;
	public float ReductionScalY = 1;
	public float ReductionScalTime = 1.5F;
	public float ReductionMoveTime = 1.5F;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		// Heart
		if ( !StageObj10.bHeartAnimeFlg ) {
			// WaitForHeart sets the flag before its first yield, which keeps later frames from
			// starting overlapping passes.
			StartCoroutine("WaitForHeart") ;
		}
	}

	// Heartを大きくしながら上に動かす
	private void scaleToExpansion()
	{
		// Heart
		// scale
		iTween.ScaleTo(this.gameObject,
			iTween.Hash("x", ExpansionScalX, "y", ExpansionScalY, "time",ExpansionScalTime));
		
		// move
		iTween.MoveTo(this.gameObject,
			iTween.Hash("y", ExpansionMoveY, "time", ExpansionMoveTime, "islocal", true));
	}
	// Heartを通常に戻しながら下に元に戻す
	private void scaleToReduction()
	{
		// Heart
		// scale
		iTween.ScaleTo(this.gameObject,
			iTween.Hash("x", ReductionScalX, "y", ReductionScalY, "time", ReductionScalTime));
		
		// move
		iTween.MoveTo(this.gameObject,
			iTween.Hash("y", ReductionMoveY, "time", ReductionMoveTime, "islocal", true));
	}

	IEnumerator WaitForHeart()
	{
		// Heart
		StageObj10.bHeartAnimeFlg = true ;
		scaleToExpansion();

		yield return new WaitForSeconds(0.5f);

		scaleToReduction();

		// The flag clears 0.4 s into the 1.5 s reduction tweens. The next pass's expansion is
		// therefore issued while the reduction is still running, giving a cycle of about 0.9 s.
		yield return new WaitForSeconds(0.4f);

		StageObj10.bHeartAnimeFlg = false ;
	}

}
