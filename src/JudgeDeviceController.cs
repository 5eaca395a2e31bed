/*
 * Checks in Awake whether the screen is exactly 3:2 portrait and stores the answer in the static
 * flag4s, which getFlag4s hands to other scripts. It also has a static version of
 * DeviceObjectController's transform placement.
 */
using UnityEngine;
	
public class JudgeDeviceController : MonoBehaviour {

	// デバイス値の設定
	static bool flag4s;

	// デバイスにあったobjectの配置をする
	static GameObject targetObject;
	static Vector3 objectPosition;
	static Vector3 objectRotation;
	static Vector3 objectScale;

	void Awake(){

		// 端末情報取得
		float height = Screen.height;
		float width = Screen.width;

		// flag4s becomes true only when height equals 1.5 × width exactly; 640×960 gives 960. This
		// code never sets it back to false.
		float ratio = 3f * width / 2f;
		if(ratio == height){
			flag4s = true;
		}
	}


	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	public static bool getFlag4s(){
	
		return flag4s;
	}

	public static void ObjectPositionSetting(GameObject tmpObject ,Vector3 tmpPosition,Vector3 tmpRotation,Vector3 tmpScale){
		
		targetObject = tmpObject;
		
		objectPosition = tmpPosition;
		objectRotation = tmpRotation;
		objectScale = tmpScale;
		
		targetObject.transform.localPosition = objectPosition;
		targetObject.transform.localRotation = Quaternion.Euler(objectRotation);        
		targetObject.transform.localScale = objectScale;
	}
	
}
