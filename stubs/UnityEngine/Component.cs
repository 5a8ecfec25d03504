// Stand-in for the Unity engine, not Unity itself: components, behaviours and transforms. Every
// object's transform is a RectTransform, so UI code can ask any object for one.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool IsAlive
		{
			get { return !destroyed && !ReferenceEquals(gameObject, null) && !gameObject.destroyed; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public bool CompareTag(string otherTag) { return gameObject.CompareTag(otherTag); }

		internal override void DestroyNow()
		{
			if (this is Behaviour b) Engine.Sleep(b);
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, live;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (value) Engine.Wake(this);
				else Engine.Sleep(this);
			}
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field, independent of the parent: moving a parent leaves its children where they
		/// are, unlike Unity, where a child's world position follows its parent.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// Used by the host as it builds a scene.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}
}
