/*
 * Turns an NGUI click into a SendMessage to the root GameObject of this button's hierarchy. It
 * calls the method named in functionName and picks the argument from the Inspector fields.
 */
using UnityEngine;

public class GameButtonManager : MonoBehaviour {
	public string functionName;
	public int intArgument;
	public string strArgument;
	public bool arrFlg;
	
	private void OnClick()
	{
		//gameobject名の記載がない場合はスルーする。
		if(functionName == string.Empty){
			return;
		}
		
		GameObject receiveGO = gameObject.transform.root.gameObject;
		
		//複数の引数を渡したいときはStringの配列で渡す。
		if((intArgument != 0 && strArgument != string.Empty) || arrFlg){
			string[] tmpstr = {intArgument.ToString() ,strArgument};
			receiveGO.SendMessage(functionName,tmpstr);
			
		}else if(intArgument != 0){
			receiveGO.SendMessage(functionName,intArgument);
		}else if(strArgument != string.Empty){
			receiveGO.SendMessage(functionName,strArgument);
		}else{
			receiveGO.SendMessage(functionName);
		}
		
		return;
	}
}
