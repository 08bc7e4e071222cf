// Stand-in for Unity's engine (UnityEngine) on an Android device: log, platform, keys, saved
// numbers and the bridge to the device's Java plug-ins, which here only prints each call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static bool isEditor { get { return false; } }

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void OpenURL(string url){
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}

	public enum KeyCode { Escape, Menu }

	public static class Input
	{
		static KeyCode? held;
		static int frames;

		/// <summary>
		/// Stand-in only: the host names the key held in the coming frame, or null.
		/// </summary>
		public static void Hold(KeyCode? key){
			frames = key == held ? frames + 1 : 1;
			held = key;
		}

		public static bool GetKeyDown(KeyCode key){
			return held == key && frames == 1;
		}
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets(){
		}
	}

	/// <summary>
	/// Int values, kept for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key){
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value){
			values[key] = value;
		}

		public static void DeleteAll(){
			values.Clear();
		}
	}

	public class AndroidJavaObject
	{
		protected string name;

		public AndroidJavaObject(string name){
			this.name = name;
		}

		public override string ToString(){
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className){
		}

		public T GetStatic<T>(string fieldName){
			return (T)(object)new AndroidJavaObject(name + "." + fieldName);
		}

		public void CallStatic(string methodName, params object[] args){
			Console.WriteLine(name + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
