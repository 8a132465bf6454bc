// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour and Transform,
// with Instantiate (deep clone of a hierarchy) and end-of-frame Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A GameObject registers itself in Runtime.objects when built, and the frame loop and lookups
	/// walk that list. Destroy only queues an object, which Runtime.Frame tears down at the end of
	/// the frame. Instantiate clones the whole hierarchy, records each original against its copy,
	/// lets components point their references at the copies, then places the root and wakes its
	/// live scripts.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
	[AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }

	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && IsNull(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, g => { g.transform.position = position; g.transform.rotation = rotation; });
		}

		static Object Clone(Object original, Action<GameObject> place)
		{
			GameObject go = original is Component c ? c.gameObject : original as GameObject;
			if (go == null)
			{
				// An Object that is not part of a GameObject is copied field by field here,
				// sharing whatever it references except what CopyInternals duplicates.
				Object copy = (Object)original.MemberwiseClone();
				copy.CopyInternals();
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject clone = go.CloneTree(null, map);
			clone.name = go.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Value is Component comp) comp.Remap(map);
			if (place != null) place(clone);
			clone.Awaken();
			return map[original];
		}
		internal virtual void CopyInternals() { }

		public static void Destroy(Object o) { if (!ReferenceEquals(o, null)) Runtime.destroyQueue.Add(o); }
		public static void Destroy(Object o, float t) { if (!ReferenceEquals(o, null)) Runtime.delayedDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
		internal virtual void DestroyNow() { destroyed = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeField = true;
		internal bool isPrefab, dying;
		Transform transformField;
		/// <summary>
		/// Any string is accepted as a tag in this stub, whereas Unity throws when a tag that is
		/// not defined in the project is assigned.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transformField = new Transform();
			Attach(transformField);
			Runtime.objects.Add(this);
			foreach (Type t in types) AddComponent(t);
		}
		internal GameObject(bool bare) { Runtime.objects.Add(this); }

		public Transform transform { get { return transformField; } }
		public GameObject gameObject { get { return this; } }
		internal bool inScene { get { return !destroyed && !transformField.root.gameObject.isPrefab; } }
		public bool activeSelf { get { return activeField; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transformField; t != null; t = t.parent)
					if (!t.gameObject.activeField) return false;
				return inScene;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeField == value) return;
			var before = GetComponentsInChildren<MonoBehaviour>(false);
			activeField = value;
			if (value) Awaken();
			else
				foreach (var b in before) b.Deactivated();
		}

		// Awake and OnEnable for the scripts of this subtree that are now live.
		internal void Awaken()
		{
			foreach (var b in GetComponentsInChildren<MonoBehaviour>(true))
				if (b.gameObject.activeInHierarchy) b.Activated();
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(RectTransform) || typeof(UnityEngine.EventSystems.UIBehaviour).IsAssignableFrom(type))
				if (!(transformField is RectTransform)) ReplaceTransform(new RectTransform());
			if (type == typeof(RectTransform)) return transformField;
			if (type == typeof(Transform)) return transformField;
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (c is MonoBehaviour mb)
			{
				Runtime.behaviours.Add(mb);
				if (Runtime.loading) Runtime.pendingAwake.Add(mb);
				else if (activeInHierarchy) mb.Activated();
			}
			return c;
		}

		void ReplaceTransform(Transform t)
		{
			Transform old = transformField;
			t.localPosition = old.localPosition;
			t.localRotation = old.localRotation;
			t.localScale = old.localScale;
			t.gameObject = this;
			components[0] = t;
			transformField = t;
			foreach (Transform ch in old.children.ToArray()) ch.SetParent(t, false);
			if (old.parent != null) { Transform p = old.parent; old.SetParent(null, false); t.SetParent(p, false); }
		}

		public void SendMessage(string methodName) { foreach (var c in components.ToArray()) if (c is MonoBehaviour mb) mb.Send(methodName); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy && !isPrefab) return null;
			var c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform ch in transformField.children)
			{
				c = ch.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			Collect(list, includeInactive);
			return list.ToArray();
		}
		void Collect<T>(List<T> list, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (var c in components) if (c is T t && !c.destroyed) list.Add(t);
			foreach (Transform ch in transformField.children) ch.gameObject.Collect(list, includeInactive);
		}

		public static GameObject Find(string name)
		{
			foreach (var go in Runtime.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (var go in Runtime.objects)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(true);
			copy.name = name;
			copy.tag = tag;
			copy.activeField = activeField;
			map[this] = copy;
			foreach (var c in components)
			{
				if (c.destroyed) continue;
				Component cc = c.CloneFor(copy);
				if (c is Transform) copy.transformField = (Transform)cc;
				copy.components.Add(cc);
				map[c] = cc;
				if (cc is MonoBehaviour mb) Runtime.behaviours.Add(mb);
			}
			if (parent != null) copy.transformField.SetParent(parent, false);
			foreach (Transform ch in transformField.children.ToArray())
				ch.gameObject.CloneTree(copy.transformField, map);
			return copy;
		}

		internal override void DestroyNow()
		{
			if (destroyed || dying) return;
			dying = true;
			foreach (Transform ch in transformField.children.ToArray()) ch.gameObject.DestroyNow();
			foreach (var c in components.ToArray()) if (!(c is Transform)) c.DestroyNow();
			transformField.destroyed = true;
			if (transformField.parent != null) transformField.parent.children.Remove(transformField);
			destroyed = true;
			Runtime.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { if (gameObject != null && value != null) gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

		internal virtual Component CloneFor(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.CopyInternals();
			return c;
		}
		// Points references into the cloned hierarchy at their clones.
		internal virtual void Remap(Dictionary<Object, Object> map) { }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			// Destroying a Transform here destroys its whole GameObject, while Unity refuses to
			// destroy a Transform and logs an error instead.
			if (this is Transform) { gameObject.DestroyNow(); return; }
			if (this is MonoBehaviour mb) mb.Destroyed();
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool enabledField = true;
		public bool enabled
		{
			get { return enabledField; }
			set
			{
				if (enabledField == value) return;
				enabledField = value;
				if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
					mb.Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}
}
