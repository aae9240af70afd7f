// Stand-in for the Unity engine: objects, components and the scene tree, without drawing.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> (){
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> (){
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
			}
		}
	}

	public class GameObject : Object {
		private List<Component> components = new List<Component> ();

		public GameObject (string name = "New Game Object"){
			this.name = name;
			transform = AddComponent<Transform> ();
			activeSelf = true;
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public void SetActive (bool value){
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			// Unity runs Awake and OnEnable of a script added to an active object; this stub only
			// builds and attaches it.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> (){
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		// Inactive objects, and everything below them, are skipped.
		public T GetComponentInChildren<T> (){
			if (!activeSelf) {
				return default (T);
			}
			T found = GetComponent<T> ();
			if (found != null) {
				return found;
			}
			foreach (Transform child in transform.children) {
				found = child.gameObject.GetComponentInChildren<T> ();
				if (found != null) {
					return found;
				}
			}
			return default (T);
		}

		// Calls the named method, private ones too, on each script of this object.
		public void SendMessage (string methodName){
			foreach (Component component in components.ToArray ()) {
				if (component is MonoBehaviour) {
					MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
					// With no such method, Unity logs an error by default; here nothing happens.
					if (method != null) {
						method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
					}
				}
			}
		}
	}
}
