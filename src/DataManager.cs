using UnityEngine;

/// <summary>
/// Keeps the saved numbers in PlayerPrefs: the high score, the coins and the characters got.
/// </summary>
public class DataManager
{
	static DataManager instance = new DataManager();

	public static DataManager GetInstance(){
		return instance;
	}

	public int GetHiscore(){
		return PlayerPrefs.GetInt("hiscore");
	}

	public void SetHiscore(int hiscore){
		PlayerPrefs.SetInt("hiscore", hiscore);
	}

	public int getMyCoins(){
		return PlayerPrefs.GetInt("myCoins");
	}

	public void addMyCoins(int coins){
		PlayerPrefs.SetInt("myCoins", getMyCoins() + coins);
	}

	/// <summary>
	/// True while the character with this key has not been got; chara1, the first one, is always got.
	/// </summary>
	public bool ConfirmGetChara(string key){
		return key != "chara1" && PlayerPrefs.GetInt(key) == 0;
	}
}
