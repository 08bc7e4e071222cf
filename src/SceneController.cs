/*
 * Switches the game between title, play and result by toggling the Top, Play and Result objects
 * and recording status. Start shows the review dialog and then opens the title. The handlers are
 * private and receive messages by name, for example startTop and OnGameStart, which
 * ResultController sends. Renaming any handler breaks those string calls.
 */
using UnityEngine;

public class SceneController : MonoBehaviour
{
	//STATUS管理用Enum
	public enum SCENE_STATUS
	{
		TOP = 0,
		PLAY,
		RESULT
		
	}

    public SCENE_STATUS status = SCENE_STATUS.TOP;

	//説明を表示するゲームオブジェクト
	public GameObject HowToLayer;
	
    //遊んでる時に表示するオブジェクト
    public GameObject Play;
    //リザルト画面
    public GameObject Result;
    //タイトル画面
    public GameObject Top;
	
	public GameObject AskToReview;
	
	public string SelectCharactor;
	
	public void Awake(){
	
	}
	
	
    // Use this for initialization
    void Start()
    {
		Debug.Log ( "unique ID : "+UnityEngine.SystemInfo.deviceUniqueIdentifier );

		Debug.Log ("SceneController.Start");
		
		AskToReview.SendMessage ("ShowDialog");
		
		startTop ();
    }
	
	/// <summary>
	/// Back and Menu are checked with GetKeyDown, so one press asks for the exit ad once.
	/// </summary>
	public void Update(){
		// Because it returns early in the editor, the Android back and menu check runs only on a
		// device.
		if(Application.isEditor){
			return;	
		}
		
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKeyDown(KeyCode.Menu) || Input.GetKeyDown(KeyCode.Escape)){
				//戻る
				AidController.instance.OnExit();
			}
		}
		
	}


    private void OnGameStart()
    {
        
        // Play is turned off first and back on at the end. A retry, which happens while Play is
        // still active, therefore re-runs Play's activation before GameStart.
        Play.SetActiveRecursively(false);
		
		
        NendAdIcon.Instance.Hide();
		
        status = SCENE_STATUS.PLAY;
		
		Result.SetActiveRecursively(false);
		
        Top.SetActiveRecursively(false);
        Play.SetActiveRecursively(true);

        //全ての子ツリーのスクリプトに対して玩具の生成を呼びかける
        BroadcastMessage("GameStart");


    }
    /// <summary>
    /// Only the result screen is shown; Play stays active behind it.
    /// </summary>
    private void OnGameOver()
    {

        Debug.Log("SceneController.OnGameOver");
		
        NendAdIcon.Instance.Show();

        Top.SetActiveRecursively(false);
		
        status = SCENE_STATUS.RESULT;
        Result.SetActiveRecursively(true);

    }
    // 推奨アプリ
    private void OnRecommended()
    {
        Debug.Log("SceneController.OnRecommended");
        RecommendedAppsPlugin.show();
    }
	
	private void OnHowTo(){
		Debug.Log ("SceneController.OnHowTo");
		
		// Moves the layer to local z = -5 to show it and to z = +5 to hide it, instead of toggling
		// it active.
		HowToLayer.transform.localPosition = Vector3.back*5;
	}
	
	private void OffHowTo(){
		Debug.Log ("SceneController.OffHowTo");
		
		HowToLayer.transform.localPosition = Vector3.forward*5;
	}

    private void OnRanking()
    {
        Debug.Log("SceneController.OnRanking");
        RankingPlugin.show();
    }

	private void OnTweet(){
		Debug.Log ("SceneController.OnTweet");
		string text = "My high score: " + DataManager.GetInstance().GetHiscore();
		// Escaping gives, for example, My%20high%20score%3A%20120 for a score of 120.
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString(text));

    }
	
	void startTop(){
		Debug.Log ("SceneController.startTop");
		
		NendAdIcon.Instance.Show();
		
		status = SCENE_STATUS.TOP;
		Play.SetActiveRecursively(false);
		Result.SetActiveRecursively(false);
        Top.SetActiveRecursively(true);
		
		Top.SendMessage ("ShowTop");
        

	}
	
}
