/*
 * Each frame forces the attached UIRoot to fixed-size scaling. It sets a manual height that lets a
 * manualWidth×manualHeight layout fit the screen width. ratio reports screen pixels per UI unit
 * vertically, or 1 without a UIRoot.
 */
using UnityEngine;

public class NGUIUtilScalableUIRoot : MonoBehaviour
{
	public int
	manualWidth = 640,
	manualHeight = 960;
	
	private UIRoot
	uiRoot_;
	
	public float
	ratio
	{
		get
		{
			if (!uiRoot_) return 1f;
			return (float)Screen.height / (float)uiRoot_.manualHeight;
		}
	}
	
	private void
	Awake ()
	{
		uiRoot_ = GetComponent<UIRoot>();
	}
	
	private void
	Update ()
	{
		if (!uiRoot_ || manualWidth <= 0 || manualHeight <= 0) return;
		int height = manualHeight;
		// Grows the height only on taller screens: 640×1136 against 640×960 gives 1136/960, so
		// 1136, while 768×1024 gives about 0.89 and keeps 960.
		float refRatio = (float)Screen.height * manualWidth / ((float)Screen.width * manualHeight);
		if (refRatio > 1f){
			height = (int) (height * refRatio);
		}
		if (uiRoot_.scalingStyle != UIRoot.Scaling.FixedSize){
			uiRoot_.scalingStyle = UIRoot.Scaling.FixedSize;
			}
		if (uiRoot_.manualHeight != height){
			uiRoot_.manualHeight = height;
		}
		// Loosens the minimum and maximum so they never clamp the computed height.
		if (uiRoot_.minimumHeight > 1){
			uiRoot_.minimumHeight = 1;
		}
		if (uiRoot_.maximumHeight < int.MaxValue){
			uiRoot_.maximumHeight = int.MaxValue;
		}
	}
}
