// Stand-in for the Unity engine, not Unity itself: the base of every engine object. A destroyed
// object tests as false and compares equal to null, as in Unity.
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsAlive { get { return !destroyed; } }

		/// <summary>
		/// Destroys the object at once (Unity waits for the end of the frame; no script here reads a
		/// destroyed object in the same frame).
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj) obj.DestroyNow();
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && obj.IsAlive;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aMissing = !a, bMissing = !b;
			if (aMissing || bMissing) return aMissing && bMissing;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }
	}
}
