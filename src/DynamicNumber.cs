/*
 * Draws an integer as a row of digit objects, one prefab per decimal digit, each with a digit
 * material loaded from Resources. dispDynamicNumber caches each digit object in numberTable under
 * its index. Repeated calls therefore reuse those objects and only swap material, scale and tag,
 * then destroy cached digits beyond the new length. dynamicNumberAllDestroy removes every object
 * carrying a tag, apart from the cache.
 */
using UnityEngine;
using System.Collections;

public class DynamicNumber :MonoBehaviour {

	// variable 
	Vector3 numberPosition;
	Vector3 numberScale;
	Vector3 numberQuaternion;
	Color numberColor;
	string numberTag;
	Hashtable numberTable;
		

	// Constructor
	public DynamicNumber(Vector3 position , Vector3 scale , Vector3 quaternion , Color color , string tag){
		numberPosition = position;
		numberScale = scale;
		numberQuaternion = quaternion;
		numberColor = color;
		numberTag = tag;
		numberTable = new Hashtable();
	}

	public void setNumberPosition(Vector3 position){
		numberPosition = position;
	}

	public void setNumberScalse(Vector3 scale){
		numberScale = scale;
	}

	// 取得したスコアを表示する
	public void dispDynamicNumber(int score){

		int len = score.ToString().Length; // 取得したスコアの文字列を取得

		// スコアを一桁ずつ取得しゲームオブジェクトを生成
		for (int i = 0; i < len; i++) {
			
			float ipow = i;
			
			// Takes digit i counting from the ones place: for 472 and i = 1, 472 % 100 is 72,
			// divided by 10 gives 7.2, and the floor below gives 7.
			float mod = score % Mathf.Pow(10, ipow + 1) / Mathf.Pow(10, ipow);
			
			Material m1 = 
				Resources.Load("Materials/DynamicNumber/number" + Mathf.Floor(mod) ) as Material;
			
			// ナンバー表示の色をセット
			m1.color = numberColor;
			
			// 生成したオブジェクトの取得　無い場合はnull
			GameObject n = (GameObject)numberTable[i.ToString()];
			// 生成したオブジェクトが無い場合、生成
			if (n == null) {
				GameObject number  = Resources.Load("Prefab/number") as GameObject;
				
				// Digits run right to left: index 0 sits at numberPosition.x and each higher digit
				// 10 × scale.x further left. Position is fixed only at creation, so later
				// setNumberPosition calls do not move cached digits.
				float x = numberPosition.x - numberScale.x * 10 * i;
				n = Instantiate(number, new Vector3(x, numberPosition.y, numberPosition.z),
				                Quaternion.Euler(numberQuaternion)) as GameObject;
				// ナンバーオブジェクトをHashdableに登録
				numberTable[i.ToString()] = n;
			}
			
			// マテリアルの変更
			n.renderer.material = m1;
			
			// スコアの大きさをセット
			n.transform.localScale = numberScale;

            // タグをセット
            n.tag = numberTag;
		}

		// A shorter score drops the higher digits left from the previous one.
		for (int i = len; numberTable.ContainsKey(i.ToString()); i++) {
			Destroy((GameObject)numberTable[i.ToString()]);
			numberTable.Remove(i.ToString());
		}
	}

	// スコアタグを持つGameObjectの破棄
	public void dynamicNumberAllDestroy(string tag){
		if(GameObject.FindGameObjectsWithTag(tag) != null){
			GameObject[] dynamicNumbers = GameObject.FindGameObjectsWithTag(tag);
			for(int i = 0;i < dynamicNumbers.Length;i++){
				Destroy(dynamicNumbers[i]);
			}
		}
	}

}
