// Stand-ins for the nend icon ad and AID's on-demand and exit ads: each call is printed.
using System;

public class NendAdIcon
{
	public static NendAdIcon Instance = new NendAdIcon();

	public void Show(){
		Console.WriteLine("NendAdIcon.Show");
	}

	public void Hide(){
		Console.WriteLine("NendAdIcon.Hide");
	}
}

public class AidController
{
	public static AidController instance = new AidController();

	public void OnDemand(){
		Console.WriteLine("AidController.OnDemand");
	}

	public void OnExit(){
		Console.WriteLine("AidController.OnExit");
	}
}
