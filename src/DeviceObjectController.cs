/*
 * Applies a given local position, Euler rotation and scale to a target GameObject and keeps the
 * last values in fields; JudgeDeviceController has a static copy of the same method.
 */
using UnityEngine;

public class DeviceObjectController : MonoBehaviour { 


	// デバイスにあったobjectの配置をする
	GameObject targetObject;
	Vector3 objectPosition;
	Vector3 objectRotation;
	Vector3 objectScale;

	public void ObjectPositionSetting(GameObject tmpObject ,Vector3 tmpPosition,Vector3 tmpRotation,Vector3 tmpScale){

		targetObject = tmpObject;

		objectPosition = tmpPosition;
		objectRotation = tmpRotation;
		objectScale = tmpScale;

		targetObject.transform.localPosition = objectPosition;
		// The Euler angles are in degrees and are converted to a quaternion because localRotation
		// needs one.
		targetObject.transform.localRotation = Quaternion.Euler(objectRotation);        
		targetObject.transform.localScale = objectScale;
	}

}
