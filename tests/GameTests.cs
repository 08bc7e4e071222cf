/*
 * Drives the example's scene through Program.Run and checks the printed screens, plug-in calls and
 * saved numbers. xUnit builds a new instance per test, so each test gets a fresh scene from the
 * field initializer. The constructor resets the static PlayerPrefs and seeds a high score of 120,
 * 7 coins and chara3 as got before Start is broadcast, keeping Start's output in started.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each job from the start, through the example's scene and commands, reading what is printed.
public class GameTests
{
	GameObject root = Program.BuildScene();
	SceneController scene;
	string started;

	public GameTests(){
		// PlayerPrefs is static and outlives each test, so it is cleared before seeding.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("hiscore", 120);
		PlayerPrefs.SetInt("myCoins", 7);
		PlayerPrefs.SetInt("chara3", 1);
		scene = root.GetComponent<SceneController>();
		started = Printed(() => root.BroadcastMessage("Start"));
	}

	static string Printed(Action action){
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		action();
		Console.SetOut(console);
		return printed.ToString();
	}

	string Run(string command){
		return Printed(() => Program.Run(root, command));
	}

	static int Count(string text, string part){
		// Split gives one more piece than there are matches: "a x b x" split on "x" gives three
		// pieces, so the count is 2.
		return text.Split(part).Length - 1;
	}

	[Fact]
	public void StartShowsTheTitleWithTheSavedNumbers(){
		Assert.Contains("screen: Root Top HiScore=120 Coins=7 HowToLayer", Run("OffHowTo"));
		Assert.Equal(1, Count(started, "GoogleAnalytics: Title"));
		Assert.Contains("NendAdIcon.Show", started);
		Assert.Contains("AskToReview: review prompt shown", started);
	}

	[Fact]
	public void CharaSelectResetsThePlayerAndMarksLockedCharacters(){
		Player player = scene.Play.GetComponent<Player>();
		player.baseName = player.fixedName = "chara2";
		// chara2 shows the _cannat sprite because it is not saved as got; chara1 is always got and
		// chara3 was seeded.
		Assert.Contains("SelectPanel Chara1=charaselectchara1 Chara2=charaselectchara2_cannat Chara3=charaselectchara3 ", Run("OnCharaSelect"));
		Assert.Equal("chara1 chara1", player.baseName + " " + player.fixedName);
		Assert.DoesNotContain("SelectPanel", Run("OffCharaSelect"));
	}

	[Fact]
	public void GameStartShowsPlayOnly(){
		string printed = Run("OnGameStart");
		Assert.Contains("NendAdIcon.Hide", printed);
		Assert.Contains("screen: Root Play HowToLayer", printed);
		Assert.Equal(SceneController.SCENE_STATUS.PLAY, scene.status);
	}

	[Fact]
	public void GameOverShowsTheResultAndSavesOnlyABetterScore(){
		Run("OnGameStart");
		string printed = Run("OnGameOver 100 5 300");
		// ResultHiScore still shows the old 120, while the new total 300 beats it, so NewRecord is
		// on.
		Assert.Contains("Result ResultHiScore=120 Distance=100 Stars=5 Total=300 NewRecord ", printed);
		Assert.Contains("ScoreBoardAppPlugin.sendScore(com.unity3d.player.UnityPlayer.currentActivity, com.example.runnergame, 300)", printed);
		Assert.Contains("AidController.OnDemand", printed);
		Assert.Contains("GoogleAnalytics: Result", printed);
		Assert.Equal(300, DataManager.GetInstance().GetHiscore());
		// 12 is the seeded 7 plus 5, the star count of this run.
		Assert.Equal(12, DataManager.GetInstance().getMyCoins());
		Assert.Equal(SceneController.SCENE_STATUS.RESULT, scene.status);
		Run("OnRetry");
		// An equal total of 300 is not better, so NewRecord stays off and the saved score stays.
		Assert.DoesNotContain("NewRecord", Run("OnGameOver 10 2 300"));
		Assert.Equal(300, DataManager.GetInstance().GetHiscore());
	}

	[Fact]
	public void FromTheResultTopShowsTheNewNumbersAndRetryStartsAGame(){
		Run("OnGameOver 100 5 300");
		Assert.Contains("screen: Root Top HiScore=300 Coins=12 HowToLayer", Run("OnTop"));
		Assert.Equal(SceneController.SCENE_STATUS.TOP, scene.status);
		// Another game over brings the result screen back, so OnRetry starts from it.
		Run("OnGameOver 1 1 1");
		Assert.Contains("screen: Root Play HowToLayer", Run("OnRetry"));
	}

	[Fact]
	public void HowToMovesTheLayerInAndOut(){
		Assert.Contains("HowToLayer(z -5)", Run("OnHowTo"));
		Assert.Contains("HowToLayer(z 5)", Run("OffHowTo"));
	}

	[Fact]
	public void RankingAndRecommendedAppsCallTheJavaPlugins(){
		Assert.Contains("ScoreBoardAppPlugin.showScoreBoard(com.unity3d.player.UnityPlayer.currentActivity, com.example.runnergame)", Run("OnRanking"));
		Assert.Contains("GameFeatAppController.show(com.unity3d.player.UnityPlayer.currentActivity)", Run("OnRecommended"));
	}

	[Fact]
	public void TweetOpensTheTweetPageWithTheHighScore(){
		Assert.Contains("Application.OpenURL: https://twitter.com/intent/tweet?text=My%20high%20score%3A%20120", Run("OnTweet"));
	}

	[Fact]
	public void BackKeyAsksTheExitAd(){
		// Back holds Escape for two frames, yet the exit ad is asked for once.
		Assert.Equal(1, Count(Run("Back"), "AidController.OnExit"));
	}
}
