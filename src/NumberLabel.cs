using UnityEngine;

/// <summary>
/// Receives "setNumber" and writes the number into the UILabel on its object.
/// </summary>
public class NumberLabel : MonoBehaviour
{
	void setNumber(int number){
		gameObject.GetComponent<UILabel>().text = number.ToString();
	}
}
