// Stand-in for the Google Analytics plug-in: Dispatch prints each level added since the last one.
using System;
using System.Collections.Generic;

public class GALevel
{
	public string Level;
}

public class GoogleAnalytics
{
	public static GoogleAnalytics instance = new GoogleAnalytics();

	List<GALevel> levels = new List<GALevel>();

	public void Add(GALevel level){
		levels.Add(level);
	}

	public void Dispatch(){
		foreach(GALevel level in levels){
			Console.WriteLine("GoogleAnalytics: " + level.Level);
		}
		levels.Clear();
	}
}
