// Stand-in for the Unity engine: what the scripts call, on one scene that Engine plays.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {

	public static class Engine {

		public static List<GameObject> scene = new ();
		static HashSet<Component> started = new ();
		static List<(IEnumerator routine, float wake)> routines = new ();
		static float now;

		public static void Clear () { scene.Clear(); routines.Clear(); }

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			now += deltaTime;
			var scripts = Object.FindObjectsOfType<Component>();
			foreach (var s in scripts.Where(started.Add)) Call(s, "Start");
			foreach (var s in scripts) Call(s, "Update");
			foreach (var r in routines.Where(r => r.wake <= now).ToList()) {
				routines.Remove(r);
				Step(r.routine);
			}
			foreach (var s in scripts) Call(s, "LateUpdate");
		}

		public static void Step (IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		public static void Call (object script, string method) {
			for (var t = script.GetType(); t != null; t = t.BaseType)
				if (t.GetMethod(method, Instance | Public | NonPublic) is { } m) {
					m.Invoke(script, null);
					return;
				}
		}
	}

	public class Object {
		/// <summary>
		/// This is only a null check; Unity's bool conversion also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool (Object o) => o != null;
		public static T[] FindObjectsOfType<T> () => Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
	}

	public class GameObject : Object {

		public string name;
		public Transform transform;
		public bool activeSelf = true;
		public List<Component> components = new ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;

		/// <summary>
		/// Hiding an object calls no OnDisable here, unlike Unity; only showing a hidden object
		/// calls OnEnable through its active tree.
		/// </summary>
		public void SetActive (bool value) {
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				foreach (var c in Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList()) Engine.Call(c, "OnEnable");
		}

		IEnumerable<GameObject> Tree () => transform.Cast<Transform>().SelectMany(t => t.gameObject.Tree()).Prepend(this);

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add(c);
			// Awake runs at once even on an inactive object, whereas Unity waits until the object
			// is first active.
			Engine.Call(c, "Awake");
			if (activeInHierarchy) Engine.Call(c, "OnEnable");
			return c;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T> () => Tree().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		public static GameObject Find (string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T> () => gameObject.GetComponentInChildren<T>();
	}

	public class MonoBehaviour : Component {

		public void StartCoroutine (IEnumerator routine) => Engine.Step(routine);
		public void InvokeRepeating (string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate));

		IEnumerator Repeat (string methodName, float time, float repeatRate) {
			for (float wait = time; ; wait = repeatRate) {
				yield return new WaitForSeconds(wait);
				Engine.Call(this, methodName);
			}
		}
	}

	public class Transform : Component, IEnumerable {
		public Transform parent;
		/// <summary>
		/// This is a plain field not tied to the parent, so moving a parent leaves its children's
		/// positions unchanged, unlike Unity's world position.
		/// </summary>
		public Vector3 position;
		public int childCount => this.Cast<Transform>().Count();
		public IEnumerator GetEnumerator () => Engine.scene.Select(g => g.transform).Where(t => t.parent == this).GetEnumerator();
	}

	public static class Vector3Extensions {
		extension (Vector3) {
			public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) =>
				Vector3.Distance(current, target) <= maxDistanceDelta ? target : current + Vector3.Normalize(target - current) * maxDistanceDelta;
		}
	}

	public static class Time { public static float deltaTime; }
	public record WaitForSeconds (float seconds);
	public class MeshRenderer : Component { public bool enabled = true; }
	public class Material { }
#pragma warning disable CS9113
	public class HeaderAttribute (string header) : Attribute;
	public class RangeAttribute (float min, float max) : Attribute;
}

namespace UnityEngine.UI {

	public class Button : Component {
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ();
		public void Click () { if (gameObject.activeInHierarchy && interactable) onClick.listeners?.Invoke(); }
		public class ButtonClickedEvent {
			public Action listeners;
			public void AddListener (Action call) => listeners += call;
		}
	}

	public class Text : Component { public string text; }
}
