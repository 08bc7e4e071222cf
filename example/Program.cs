// The start: does Unity's part. It builds the scene, calls Start as the first frame does, then
// delivers each typed command as a button, the play part or the back key would.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Commands passed straight to BroadcastMessage from the root; Run reports any other text as
	/// unknown unless it is Back or a four-word OnGameOver.
	/// </summary>
	static readonly string[] buttons = { "OnGameStart", "OnCharaSelect", "OffCharaSelect", "OnHowTo", "OffHowTo", "OnRanking", "OnRecommended", "OnTweet", "OnTop", "OnRetry" };

	static void Main(){
		GameObject root = BuildScene();
		// BroadcastMessage stops at inactive objects, so SelectPanel and Result, which are
		// switched off below, get no Start here.
		root.BroadcastMessage("Start");
		Console.WriteLine("screen:" + Shown(root));
		string line;
		// ReadLine gives null at the end of input, which ends the program.
		while((line = Console.ReadLine()) != null){
			Run(root, line.Trim());
		}
	}

	/// <summary>
	/// The scene as Unity would hold it, every field wired.
	/// </summary>
	public static GameObject BuildScene(){
		GameObject root = new GameObject("Root");
		SceneController scene = root.AddComponent<SceneController>();
		scene.Top = Add("Top", root);
		TopController top = scene.Top.AddComponent<TopController>();
		top.hiScoreLabel = AddLabel("HiScore", scene.Top);
		top.myCoinsaLabel = AddLabel("Coins", scene.Top);
		top.SelectPanel = Add("SelectPanel", scene.Top);
		// Off at the start, so Shown leaves it and its buttons out and broadcasts skip them.
		top.SelectPanel.active = false;
		CharaSelect select = top.SelectPanel.AddComponent<CharaSelect>();
		select.charaButton = new UISprite[3];
		for(int i = 0; i < 3; i++){
			GameObject button = Add("Chara" + (i + 1), top.SelectPanel);
			button.tag = "chara" + (i + 1);
			select.charaButton[i] = button.AddComponent<UISprite>();
			// The tag and sprite name follow the index: i = 1 gives tag chara2 and sprite
			// charaselectchara2.
			select.charaButton[i].spriteName = "charaselect" + button.tag;
		}
		scene.Play = Add("Play", root);
		// The selection screen's Player is the component on Play.
		select.player = scene.Play.AddComponent<Player>();
		scene.Result = Add("Result", root);
		scene.Result.active = false;
		ResultController result = scene.Result.AddComponent<ResultController>();
		result.RootObject = root;
		result.hiScoreLabel = AddLabel("ResultHiScore", scene.Result);
		result.scoreDistanceLabel = AddLabel("Distance", scene.Result);
		result.scoreStarLabel = AddLabel("Stars", scene.Result);
		result.scoreTotalLabel = AddLabel("Total", scene.Result);
		result.newRecord = Add("NewRecord", scene.Result);
		scene.HowToLayer = Add("HowToLayer", root);
		// HowToLayer starts at z 5, which Shown prints as (z 5).
		scene.HowToLayer.transform.localPosition = Vector3.forward * 5;
		scene.AskToReview = Add("AskToReview", root);
		scene.AskToReview.AddComponent<AskToReview>();
		return root;
	}

	static GameObject Add(string name, GameObject parent){
		GameObject o = new GameObject(name);
		o.transform.parent = parent.transform;
		return o;
	}

	static GameObject AddLabel(string name, GameObject parent){
		GameObject o = Add(name, parent);
		o.AddComponent<UILabel>();
		o.AddComponent<NumberLabel>();
		return o;
	}

	/// <summary>
	/// Delivers one typed command, then prints the screen.
	/// </summary>
	public static void Run(GameObject root, string command){
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Only this four-word form sets Score, and int.Parse throws on a word that is not a whole
		// number. SendMessage reaches only the root's own components, not its children.
		if(words.Length == 4 && words[0] == "OnGameOver"){
			Score.distance = int.Parse(words[1]);
			Score.star = int.Parse(words[2]);
			Score.total = int.Parse(words[3]);
			root.SendMessage("OnGameOver");
		}else if(command == "Back"){
			// Escape is held for two frames. Input counts frames, so GetKeyDown is true in the
			// first and false in the second, as a key held down reports one press; Hold(null) then
			// releases it.
			for(int frame = 0; frame < 2; frame++){
				Input.Hold(KeyCode.Escape);
				root.BroadcastMessage("Update");
			}
			Input.Hold(null);
		}else if(Array.IndexOf(buttons, command) >= 0){
			root.BroadcastMessage(command);
		}else{
			Console.WriteLine("unknown command: " + command);
			// An unknown command leaves the screen unprinted.
			return;
		}
		Console.WriteLine("screen:" + Shown(root));
	}

	/// <summary>
	/// The objects that are on, each label's text, each button's sprite name and each z but 0.
	/// </summary>
	static string Shown(GameObject o){
		// An inactive object hides its whole subtree.
		if(!o.active){
			return "";
		}
		string shown = " " + o.name;
		UILabel label = o.GetComponent<UILabel>();
		UISprite sprite = o.GetComponent<UISprite>();
		if(label != null){
			shown += "=" + label.text;
		}
		if(sprite != null){
			shown += "=" + sprite.spriteName;
		}
		// A z of 0 is left out, so only a moved layer shows its depth.
		if(o.transform.localPosition.z != 0){
			shown += "(z " + o.transform.localPosition.z + ")";
		}
		foreach(Transform child in o.transform.children){
			shown += Shown(child.gameObject);
		}
		return shown;
	}
}
