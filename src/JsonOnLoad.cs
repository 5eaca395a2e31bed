/*
 * Loads Json/Stage1Json from Resources, parses it with LitJson and logs the first two strings
 * under "pos1" in entries 0 and 1. The JSON must be an array whose first two elements each hold a
 * "pos1" array of at least two strings, or the lookups fail.
 */
using UnityEngine;
using LitJson;

public class JsonOnLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		//アノテーション情報を持っているtxtファイル
		TextAsset labeltex = Instantiate(Resources.Load("Json/Stage1Json")) as TextAsset;

		//文字列で取得
		string label = labeltex.text;
		Debug.Log(label);
		
		//デコードした結果を格納する変数(JasonDataはJSONの仕様で若干変わる)
		JsonData map = JsonMapper.ToObject(label);
		
		Debug.Log(map);
		
		string key1 = (string)map[0]["pos1"][0];
		string key2 = (string)map[0]["pos1"][1];

		Debug.Log(key1);
		Debug.Log(key2);


		string key1_2 = (string)map[1]["pos1"][0];
		string key2_2 = (string)map[1]["pos1"][1];

		Debug.Log(key1_2);
		Debug.Log(key2_2);


	}
	

}
