/*
 * Fills the result screen each time it is enabled: it logs a Result view, credits the run's stars
 * as coins, shows the scores, submits the total to the ranking, updates the best score and then
 * requests an on-demand ad. Its Top and Retry handlers send messages to RootObject by method name.
 */
using UnityEngine;

public class ResultController : MonoBehaviour
{
	public GameObject RootObject;

	public GameObject hiScoreLabel;
	public GameObject scoreDistanceLabel;
	public GameObject scoreStarLabel;
	public GameObject scoreTotalLabel;
	public GameObject newRecord;

	private int getCharaCount;
	
	void OnEnable ()
	{
		showResult ();
		
		aidAd();
	}
	
	void showResult()
	{
		GALevel level = new GALevel();
		level.Level = "Result";
		GoogleAnalytics.instance.Add( level );
		GoogleAnalytics.instance.Dispatch ();
		
		int hiScore = DataManager.GetInstance().GetHiscore ();
		
		DataManager.GetInstance().addMyCoins(Score.star);
		
		hiScoreLabel.SendMessage ("setNumber", hiScore);
		
		scoreDistanceLabel.SendMessage ("setNumber", Score.distance);
		
		scoreStarLabel.SendMessage ("setNumber", Score.star);
		
		scoreTotalLabel.SendMessage ("setNumber", Score.total);
		
		RankingPlugin.sendScore( Score.total );
		
		// hiScore was read before this run was saved, so its label shows the previous best. The
		// test is strict, so a tie shows no badge and stores nothing.
		if( hiScore < Score.total){
			newRecord.SetActiveRecursively(true);
			DataManager.GetInstance().SetHiscore(Score.total);
		}else{
			newRecord.SetActiveRecursively(false);
		}
	}
	
	void OnTop ()
	{
		Debug.Log ("ResultController.OnTop");
		RootObject.SendMessage ("startTop");
	}
	
	void OnRetry ()
	{
		Debug.Log ("ResultController.OnRetry");
		RootObject.SendMessage ("OnGameStart");
	}
	
	/// <summary>
	/// オンデマンド広告
	/// </summary>
	private void aidAd ()
	{
		AidController.instance.OnDemand ();
	}
}
