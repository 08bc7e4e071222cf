// Stand-in for Unity's engine (UnityEngine): objects, components, messages and the hierarchy.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;

		public string tag { get { return gameObject.tag; } }

		public void BroadcastMessage(string methodName){
			gameObject.BroadcastMessage(methodName);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform.gameObject = this;
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component{
			return components.Find(c => c is T) as T;
		}

		/// <summary>
		/// Calls the named method, private ones too, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			foreach(Component component in components.ToArray()){
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// Unlike Unity, which logs an error when no component has the method, this stub
				// silently does nothing.
				if(method != null){
					method.Invoke(component, method.GetParameters().Length == 1 ? new object[]{ value } : null);
				}
			}
		}

		public void BroadcastMessage(string methodName){
			if(!active){
				return;
			}
			SendMessage(methodName);
			foreach(Transform child in transform.children){
				child.gameObject.BroadcastMessage(methodName);
			}
		}

		/// <summary>
		/// Sets this object and its children; each one turned on then gets OnEnable.
		/// </summary>
		public void SetActiveRecursively(bool state){
			List<GameObject> turnedOn = new List<GameObject>();
			setActive(state, turnedOn);
			foreach(GameObject o in turnedOn){
				if(o.active){
					o.SendMessage("OnEnable");
				}
			}
		}

		void setActive(bool state, List<GameObject> turnedOn){
			if(state && !active){
				turnedOn.Add(this);
			}
			active = state;
			foreach(Transform child in transform.children){
				child.gameObject.setActive(state, turnedOn);
			}
		}
	}

	public class Transform
	{
		public GameObject gameObject;
		public Vector3 localPosition;
		public List<Transform> children = new List<Transform>();

		/// <summary>
		/// Only adds to the new parent's children; unlike Unity, it has no getter and does not
		/// remove the transform from a previous parent.
		/// </summary>
		public Transform parent { set { value.children.Add(this); } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 back { get { return new Vector3 { z = -1 }; } }

		public static Vector3 forward { get { return new Vector3 { z = 1 }; } }

		public static Vector3 operator *(Vector3 v, float d){
			return new Vector3 { x = v.x * d, y = v.y * d, z = v.z * d };
		}
	}
}
