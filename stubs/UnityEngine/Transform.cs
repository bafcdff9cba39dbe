// Stands in for the game engine's Transform and RectTransform: local and world placement through
// the parents, and the hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } }
		public int childCount { get { return children.Count; } }

		// The top of its hierarchy (itself when it has no parent).
		public Transform root { get { return (object)parent == null ? this : parent.root; } }

		public Vector3 position
		{
			get { return (object)parent == null ? localPosition : parent.PointToWorld(localPosition); }
			set { localPosition = (object)parent == null ? value : parent.PointToLocal(value); }
		}

		public Quaternion rotation
		{
			get { return (object)parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = (object)parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		internal Vector3 lossyScale
		{
			get { return (object)parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		// A point in this transform's space, in the world.
		Vector3 PointToWorld(Vector3 p)
		{
			Vector3 q = localPosition + localRotation * Vector3.Scale(localScale, p);
			return (object)parent == null ? q : parent.PointToWorld(q);
		}

		// A world point, in this transform's space (0 along an axis scaled to 0).
		Vector3 PointToLocal(Vector3 w)
		{
			Vector3 q = (object)parent == null ? w : parent.PointToLocal(w);
			Vector3 p = Quaternion.Inverse(localRotation) * (q - localPosition);
			return new Vector3(Divide(p.x, localScale.x), Divide(p.y, localScale.y), Divide(p.z, localScale.z));
		}

		static float Divide(float a, float b) { return b == 0 ? 0 : a / b; }

		// Keeps the world position and rotation.
		public void SetParent(Transform newParent)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if ((object)parent != null)
				parent.children.Remove(this);
			parentTransform = newParent;
			if ((object)newParent != null)
				newParent.children.Add(this);
			position = pos;
			rotation = rot;
		}

		// A direct child of that name, active or not.
		public Transform Find(string name)
		{
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}

		public Transform GetChild(int index) { return children[index]; }

		// Turns by the angles about its own axes.
		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0)
				rotation = Quaternion.LookRotation(direction);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
