// Part of the headless stand-in for the Unity engine: UnityEngine.Transform, the hierarchy (parent,
// ordered children, Find by name and path) and the local position, rotation and scale; world values
// are composed along the parent chain.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPos = Vector3.zero;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = Vector3.one;

		internal Transform() { }

		// ---- hierarchy ----

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		public int childCount { get { return children.Count; } }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == null) p = null; // a destroyed parent counts as none, as Unity's == says
			if (ReferenceEquals(p, parentTransform)) return;
			for (Transform t = p; t != null; t = t.parentTransform)
			{
				if (t == this)
				{
					Debug.LogError("Cannot set the parent of '" + name + "' to one of its own children.");
					return;
				}
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			bool wasActive = owner.activeInHierarchy;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays)
			{
				rotation = worldRotation;
				position = worldPosition;
				Vector3 parentScale = p == null ? Vector3.one : p.lossyScale;
				localScl = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
			}
			Engine.ActiveChanged(owner, wasActive);
		}

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
			return children[index];
		}

		public int GetSiblingIndex()
		{
			if (parentTransform != null) return parentTransform.children.IndexOf(this);
			return new List<GameObject>(Engine.Roots()).IndexOf(owner);
		}
		public void SetSiblingIndex(int index)
		{
			// On a root object this stub does nothing, whereas Unity moves the object within the
			// scene's order of root objects; GetSiblingIndex still reports a root's place in
			// Engine.Roots.
			if (parentTransform == null) return;
			List<Transform> siblings = parentTransform.children;
			siblings.Remove(this);
			siblings.Insert(Mathf.Clamp(index, 0, siblings.Count), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }

		/// <summary>The child of that name, or the descendant at path "A/B"; inactive ones included.</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			string[] parts = n.Split('/');
			for (int i = 0; i < parts.Length; i++)
			{
				Transform next = null;
				foreach (Transform child in t.children)
				{
					if (child.owner.name == parts[i]) { next = child; break; }
				}
				// When no child has the name, Unity's Find returns null; here, if the searched
				// object is not a placeholder and Placeholders.Below finds art for it, the search
				// goes on from Placeholders.Descendant of that art, and under a placeholder
				// Placeholders.MakeChild makes the missing child instead.
				if (next == null)
				{
					// An object of the code's own holding missing art (a unit's model under its root): the art holds the child.
					GameObject art = Placeholders.IsPlaceholder(t.owner) ? null : Placeholders.Below(t.owner, true);
					if (art != null) { t = Placeholders.Descendant(art.transform, parts[i]); continue; }
					if (!Placeholders.IsPlaceholder(t.owner)) return null;
					next = Placeholders.MakeChild(t, parts[i]);
				}
				t = next;
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < children.Count; i++) yield return children[i];
		}

		// ---- local values ----

		public Vector3 localPosition { get { return GetLocalPosition(); } set { SetLocalPosition(value); } }
		internal virtual Vector3 GetLocalPosition() { return localPos; }
		internal virtual void SetLocalPosition(Vector3 value) { localPos = value; }

		public Quaternion localRotation { get { return localRot; } set { localRot = Quaternion.Normalize(value); } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		// ---- world values ----

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 lossyScale { get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRot * Vector3.Scale(localScl, point);
			return parentTransform == null ? p : parentTransform.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
			p = Quaternion.Inverse(localRot) * (p - localPosition);
			return new Vector3(Divide(p.x, localScl.x), Divide(p.y, localScl.y), Divide(p.z, localScl.z));
		}

		static float Divide(float a, float b) { return b == 0f ? 0f : a / b; }

		// ---- moving ----

		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRot * q;
			else rotation = q * rotation;
		}
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRot * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude < 1E-10f) return;
			rotation = Quaternion.LookRotation(direction, worldUp);
		}

		// ---- engine side ----

		/// <summary>Copies the local values of another transform (Instantiate).</summary>
		internal virtual void CopyLocalValues(Transform source)
		{
			localPos = source.localPos;
			localRot = source.localRot;
			localScl = source.localScl;
		}

		/// <summary>Puts a RectTransform in this transform's place (AddComponent&lt;RectTransform&gt;), keeping the hierarchy.</summary>
		internal void ReplaceWithRectTransform()
		{
			RectTransform rect = new RectTransform();
			rect.owner = owner;
			rect.localPos = localPos;
			rect.localRot = localRot;
			rect.localScl = localScl;
			rect.parentTransform = parentTransform;
			if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(this)] = rect;
			foreach (Transform child in children)
			{
				child.parentTransform = rect;
				rect.children.Add(child);
			}
			children.Clear();
			owner.components[owner.components.IndexOf(this)] = rect;
			owner.ownTransform = rect;
			rect.SetLocalPosition(localPos);
			destroyed = true;
		}
	}

	/// <summary>
	/// Unity's Space also has World = 0; this stub names only Self, and Rotate treats any other
	/// value, such as default(Space), as world space.
	/// </summary>
	public enum Space { Self = 1 }
}
