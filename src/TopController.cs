/*
 * Prepares the title screen when ShowTop arrives: it logs a Title view, hides character select,
 * shows the stored high score and coin count, and unloads unused assets.
 */
using UnityEngine;

public class TopController : MonoBehaviour
{
	public GameObject hiScoreLabel;
	
	public GameObject myCoinsaLabel;
	
	public GameObject SelectPanel;

	private void ShowTop(){
		
		GALevel level = new GALevel();
		level.Level = "Title";
		GoogleAnalytics.instance.Add( level );
		GoogleAnalytics.instance.Dispatch ();

		SelectPanel.SetActiveRecursively(false);
		
		int hiScore = DataManager.GetInstance().GetHiscore ();
		
		hiScoreLabel.SendMessage ("setNumber", hiScore);
		
		setMyCoins ();
		
		UnityEngine.Resources.UnloadUnusedAssets();
		
    }
	
	public void setMyCoins(){
		int num = DataManager.GetInstance ().getMyCoins ();
		
		myCoinsaLabel.SendMessage ("setNumber", num);
	}
	
	/// <summary>
	/// ShowTop always starts with this panel hidden, so it appears only when requested.
	/// </summary>
	private void OnCharaSelect(){
		
		SelectPanel.SetActiveRecursively(true);
    }
	
	private void OffCharaSelect(){
		
		SelectPanel.SetActiveRecursively(false);
    }
}
