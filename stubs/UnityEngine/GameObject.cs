// Stand-in for the Unity engine, not Unity itself: game objects with their components, tag,
// active state and parent, and the messages Unity sends when that state changes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool isAsset;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			// Every object gets a RectTransform here, unlike Unity, where a plain new GameObject
			// gets a Transform.
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.Register(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && IsAlive && !isAsset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value || !IsAlive) return;
			List<GameObject> tree = Subtree();
			bool[] before = tree.Select(o => o.activeInHierarchy).ToArray();
			activeSelf = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (before[i] != tree[i].activeInHierarchy) Engine.ActiveChanged(tree[i], tree[i].activeInHierarchy);
			}
		}

		internal List<GameObject> Subtree()
		{
			var list = new List<GameObject> { this };
			for (int i = 0; i < list.Count; i++)
			{
				foreach (Transform child in list[i].transform.children) list.Add(child.gameObject);
			}
			return list;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy) Engine.Wake(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T found && c.IsAlive) return found;
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && c.IsAlive);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public bool CompareTag(string otherTag) { return tag == otherTag; }

		/// <summary>
		/// Calls the named method on every script of this object, private ones too; an inactive
		/// object gets no message.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(this, methodName, value);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
		}

		/// <summary>
		/// Runs as soon as Destroy is called: OnDisable, unregistering and unparenting all happen
		/// at once, unlike Unity, which destroys at the end of the frame.
		/// </summary>
		internal override void DestroyNow()
		{
			foreach (GameObject o in Subtree().AsEnumerable().Reverse())
			{
				if (o.activeInHierarchy) Engine.ActiveChanged(o, false);
				o.destroyed = true;
				Engine.Unregister(o);
			}
			transform.SetParent(null);
		}
	}
}
