/*
 * Shows a native recommended-apps screen on Android by passing the current Unity activity to a
 * static show method on a Java controller class.
 */
using UnityEngine;

public static class RecommendedAppsPlugin
{
    const string gamefeat_iPhone_id = "YOUR_GAMEFEAT_APP_ID";

    public static void show()
    {
		AndroidJavaClass jc_GameFeatAppPlugin = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
		AndroidJavaClass jc_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo_Activity = jc_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		jc_GameFeatAppPlugin.CallStatic("show", jo_Activity); 
    }
}
