// Stand-in for the store's review prompt on the AskToReview object.
using System;
using UnityEngine;

public class AskToReview : MonoBehaviour
{
	void ShowDialog(){
		Console.WriteLine("AskToReview: review prompt shown");
	}
}
