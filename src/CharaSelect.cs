/*
 * Each time this object is enabled, resets the player to chara1 and switches every button whose
 * tag DataManager confirms to its charaselect<tag>_cannat sprite.
 */
using UnityEngine;

/// <summary>
/// コントローラー
/// </summary>
public class CharaSelect : MonoBehaviour
{
	
	/// <summary>
	/// キャラ選択ボタン
	/// </summary>
	public UISprite[] charaButton;
	
	public Player player;
	
	void OnEnable(){
		player.baseName = "chara1";
		player.fixedName = "chara1";
		
		foreach(UISprite sprite in charaButton){
			if(DataManager.GetInstance().ConfirmGetChara(sprite.tag)){
			sprite.spriteName = "charaselect"+sprite.tag+"_cannat";
			}
		}
	}
}
