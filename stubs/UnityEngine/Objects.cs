// Stand-in for the Unity engine, which can't be had here (not Unity's code): objects, components
// and the transform hierarchy, with the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value) {
			active = value;
			foreach (MonoBehaviour b in Tree(false).SelectMany(g => g.GetComponents<MonoBehaviour>())) Engine.Refresh(b);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			return Attach((Component)Activator.CreateInstance(type));
		}

		Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal void Remove(Component c) { components.Remove(c); }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return Tree(true).SelectMany(g => g.GetComponents<T>()).ToArray(); }

		// Itself, then its children depth first (active ones only when asked).
		internal IEnumerable<GameObject> Tree(bool activeOnly) {
			yield return this;
			foreach (Transform child in transform.children.ToArray())
				if (!activeOnly || child.gameObject.active)
					foreach (GameObject g in child.gameObject.Tree(activeOnly)) yield return g;
		}

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null); }

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	}

	// Local place and turn under the parent; a child keeps them when the parent moves or turns.
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				isEnabled = value;
				if (this is MonoBehaviour) Engine.Refresh((MonoBehaviour)this);
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started, live, destroyed;
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class Camera : Behaviour { }

	public class TextMesh : Component {
		public string text = "";
	}

	public class MeshRenderer : Component {
		public int sortingOrder;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class AnimationClip : Object { }

	public class AnimationState {
		public float speed = 1;
	}

	// Clips play with no end: the one last played or faded to is the one playing.
	public class Animation : Component {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip;
		public string playing; // not Unity's: the playing clip's name, which the start shows

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string name) { playing = name; return true; }
		public void CrossFade(string name) { playing = name; }
		public bool IsPlaying(string name) { return playing == name; }
	}
}
