/*
 * Plays an endless scripted path for the assigned goBlackG object, chaining nine local-position
 * moves and several z-rotations through iTween. Update starts the WaitForG coroutine whenever the
 * shared StageObj8.bAnimeFlg is false. The coroutine sets the flag while it runs and clears it at
 * the end, so a new pass begins only after the previous one has finished. Moves six to nine
 * retrace the points of moves four to one, ending at local (0, 66), where move1 starts the next
 * pass.
 */
using UnityEngine;
using System.Collections;

public class Gmove : MonoBehaviour
{
	// SearchG
	public GameObject goBlackG;
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		// StartCoroutine runs WaitForG at once up to its first yield, and the coroutine sets
		// bAnimeFlg to true before then. This stops the next frame's Update from starting a second
		// copy.
		if ( !StageObj8.bAnimeFlg ) {
			StartCoroutine("WaitForG") ;
		
		}
	}
	//動かす座標1(p0→b0)
	private void move1()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 0, "y", 66, "time", 0.5f, "islocal", true));
	}

	//動かす座標2(b0→b1)
	private void move2()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 0, "y", 186, "time", 0.5f, "islocal", true));
	}

	//動かす座標3(b1→b2)
	private void move3()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 98.2, "y", 186, "time", 0.5f, "islocal", true));
	}
	
	//動かす座標4(b2→b3)
	private void move4()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 203, "y", 186, "time", 0.5f, "islocal", true));
	}

	//動かす座標5(b3→b4)
	private void move5()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 297, "y", 165.66, "time", 0.5f, "islocal", true));
	}
	
	//動かす座標6(b4→b3)
	private void move6()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 203, "y", 186, "time", 0.5f, "islocal", true));
	}

	//動かす座標7(b3→b2)
	private void move7()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 98.2, "y", 186, "time", 0.5f, "islocal", true));
	}
	
	//動かす座標8(b2→b1)
	private void move8()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 0, "y", 186, "time", 0.5f, "islocal", true));
	}

	//動かす座標9(b1→p0)
	private void move9()
	{
		// move
		iTween.MoveTo(goBlackG, iTween.Hash("x", 0, "y", 66, "time", 0.5f, "islocal", true));
	}
	
	//回転1(p0.x-90)
	void rote1() 
	{
		iTween.RotateTo(goBlackG,iTween.Hash("z",270,"time",0.2f));
	}
	//回転2(+90)
	void rote2()
	{
		iTween.RotateTo(goBlackG,iTween.Hash("z",90,"time",0.2f));
	}

	//回転3(-60)
	void rote3() 
	{
		iTween.RotateTo(goBlackG,iTween.Hash("z",150,"time",0.2f));
	}

	//回転4(180)
	void rote4() 
	{
		iTween.RotateTo(goBlackG,iTween.Hash("z",180,"time",0.2f));
	}

	//回転5(-150)
	void rote5() 
	{
		iTween.RotateTo(goBlackG,iTween.Hash("z",30,"time",0.2f));
	}

	//回転6(-100)
	void rote6() 
	{
		iTween.RotateTo(goBlackG,iTween.Hash("z",80,"time",0.2f));
	}
	/// <summary>
	/// A single pass waits about 6.0 s in total
	/// (0.3+0.5+0.5+1.0+0.3+0.2+0.3+0.5+0.2+0.3+0.1+0.5+0.3+1.0). Several waits are shorter than a
	/// move's 0.5 s tween, so the next move is issued before the previous one's duration has
	/// elapsed.
	/// </summary>
	IEnumerator WaitForG()
	{

		StageObj8.bAnimeFlg = true ;

		move1();
		
		yield return new WaitForSeconds(0.3f);

		move2();
		
		yield return new WaitForSeconds(0.5f);

		rote1();

		yield return new WaitForSeconds(0.5f);

		rote1();

		yield return new WaitForSeconds(1.0f);

		move3();
		
		yield return new WaitForSeconds(0.3f);

		move4();
		
		// At only 0.2 s, move5 starts while move4's 0.5 s tween toward x 203 is still in progress.
		yield return new WaitForSeconds(0.2f);

		move5();

		yield return new WaitForSeconds(0.3f);

		rote2();

		yield return new WaitForSeconds(0.5f);

		move6();

		yield return new WaitForSeconds(0.2f);

		move7();

		yield return new WaitForSeconds(0.3f);

		rote3();

		yield return new WaitForSeconds(0.1f);

		move8();

		yield return new WaitForSeconds(0.5f);

		rote4();

		yield return new WaitForSeconds(0.3f);

		move9();

		yield return new WaitForSeconds(1.0f);

		rote2();


		// Clearing the flag lets the next frame's Update start a fresh pass, so the sequence
		// repeats for as long as this component updates.
		StageObj8.bAnimeFlg = false ;
	}
}
