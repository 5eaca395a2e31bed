/*
 * Bridges to an Android ad-icon plugin through Unity's JNI helpers. Each static method takes
 * UnityPlayer.currentActivity and passes it to a static method of the plugin class. createAdIcon
 * builds an icon view under adIconViewId and passes the layout values through unchanged.
 * setIconViewEnabled shows or hides a view by that id.
 */
using UnityEngine;

public class ImobileIconController : MonoBehaviour {

	// 広告サービスのパブリッシャーIDとメディアID
	private const int PUBLISHER_ID = 0;
	private const int MEDIA_ID = 0;

	public static void createAdIcon(int adIconViewId,int iconNumber,int adLayoutWidth,int marginTop,int marginLeft,int marginRight,int iconSize,int iconSpace,bool titleEnable)
	{
		AndroidJavaClass receiveResultPlugin = new AndroidJavaClass ("com.uran.imoblieiconplugin.IconController");
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = jc.GetStatic <AndroidJavaObject> ("currentActivity");
		// Arguments are positional and must match the Java method's parameter order: activity, the
		// two IDs, the caller's layout values, titleEnable, then a trailing false.
		receiveResultPlugin.CallStatic ("createAdIcon", currentActivity,PUBLISHER_ID,MEDIA_ID,adIconViewId,iconNumber,adLayoutWidth,marginTop,marginLeft,marginRight,iconSize,iconSpace,titleEnable,false);
		
	}

	public static void setIconViewEnabled(int viewId, bool enable){
		
		AndroidJavaClass receiveResultPlugin = new AndroidJavaClass ("com.uran.imoblieiconplugin.IconController");
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = jc.GetStatic <AndroidJavaObject> ("currentActivity");
		receiveResultPlugin.CallStatic ("enableAdIcon", currentActivity,viewId,enable);
		
		
	}



	
}
