// Stand-in for the Unity engine (UnityEngine): Transform. Parent and children, world position and
// rotation composed from the local ones (children move with their parent), forward, Rotate, LookAt.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 m_LocalPosition;
		Quaternion m_LocalRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }

		public Vector3 position
		{
			// World position ignores every localScale here; in Unity a parent's scale also scales
			// the child's offset.
			get { return m_Parent == null ? m_LocalPosition : m_Parent.position + m_Parent.rotation * m_LocalPosition; }
			set { m_LocalPosition = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				bool wasActive = gameObject.activeInHierarchy;
				SetParentLocal(value);
				position = p;
				rotation = r;
				if (gameObject.activeInHierarchy != wasActive)
					Engine.ActiveChanged(gameObject, !wasActive);
			}
		}

		internal void SetParentLocal(Transform value)
		{
			if (m_Parent != null)
				m_Parent.children.Remove(this);
			m_Parent = value;
			if (value != null)
				value.children.Add(this);
		}

		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>The child of that name, or null.</summary>
		public Transform Find(string name)
		{
			// Only direct children match by exact name; Unity's Find also takes a slash-separated
			// path.
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}

		public void Rotate(Vector3 axis, float angle) { m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 0f)
				rotation = Quaternion.LookRotation(direction);
		}

		/// <summary>
		/// Ignores scale, unlike Unity's TransformPoint.
		/// </summary>
		public Vector3 TransformPoint(Vector3 point) { return position + rotation * point; }
	}
}
