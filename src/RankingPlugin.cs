/*
 * Opens a native Android scoreboard and submits scores to it by calling static Java methods
 * through Unity's Android bridge. Each call first fetches the current Unity activity, then passes
 * it along with the package-name constant.
 */
using UnityEngine;

public static class RankingPlugin
{
    //パッケージ名
    const string androidGameMode = "com.example.runnergame";
    const string iPhoneGameMode = "com.example.runnergame";

    public static void show()
    {
		AndroidJavaClass jc_scoreBoardPlugin = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
		AndroidJavaClass jc_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo_Activity = jc_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		jc_scoreBoardPlugin.CallStatic("showScoreBoard", jo_Activity , androidGameMode);

    }

    public static void sendScore(float score)
    {
		AndroidJavaClass jc_scoreBoardPlugin = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin"); AndroidJavaClass jc_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo_Activity = jc_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// The score is sent as its string form, so the Java side receives text rather than a
		// float.
		jc_scoreBoardPlugin.CallStatic("sendScore", jo_Activity, androidGameMode, score.ToString() );
    }
}
