// Part of the headless stand-in for the Unity engine: UnityEngine.RectTransform. Anchors, pivot,
// anchoredPosition and sizeDelta are stored; rect, offsets and localPosition are worked out from them
// and the parent's rect, as Unity does (there is no layout engine).
using System;

namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
		Vector2 m_Pivot = new Vector2(0.5f, 0.5f);
		Vector2 m_AnchoredPosition = Vector2.zero;
		Vector2 m_SizeDelta = new Vector2(100f, 100f);

		internal RectTransform() { }

		public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }

		public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
		public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
		public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
		public Vector2 anchoredPosition { get { return m_AnchoredPosition; } set { m_AnchoredPosition = value; } }
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
		public Vector3 anchoredPosition3D
		{
			get { return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, localPos.z); }
			set { m_AnchoredPosition = new Vector2(value.x, value.y); localPos.z = value.z; }
		}

		public Vector2 offsetMin
		{
			get { return m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMin;
				m_SizeDelta -= offset;
				m_AnchoredPosition += Vector2.Scale(offset, Vector2.one - m_Pivot);
			}
		}

		public Vector2 offsetMax
		{
			get { return m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
			set
			{
				Vector2 offset = value - offsetMax;
				m_SizeDelta += offset;
				m_AnchoredPosition += Vector2.Scale(offset, m_Pivot);
			}
		}

		/// <summary>The rectangle in local space: its size from the parent's rect and the anchors, placed by the pivot.</summary>
		public Rect rect
		{
			get
			{
				Vector2 size = Vector2.Scale(ParentSize(), m_AnchorMax - m_AnchorMin) + m_SizeDelta;
				return new Rect(-Vector2.Scale(m_Pivot, size), size);
			}
		}

		Vector2 ParentSize()
		{
			RectTransform p = parentTransform as RectTransform;
			return p == null ? Vector2.zero : p.rect.size;
		}

		// Where the pivot sits in the parent's space when anchoredPosition is zero.
		Vector2 AnchorReference()
		{
			RectTransform p = parentTransform as RectTransform;
			if (p == null) return Vector2.zero;
			Rect r = p.rect;
			Vector2 lerp = new Vector2(Mathf.LerpUnclamped(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x), Mathf.LerpUnclamped(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y));
			return r.position + Vector2.Scale(r.size, lerp);
		}

		internal override Vector3 GetLocalPosition()
		{
			Vector2 p = m_AnchoredPosition + AnchorReference();
			return new Vector3(p.x, p.y, localPos.z);
		}

		internal override void SetLocalPosition(Vector3 value)
		{
			m_AnchoredPosition = new Vector2(value.x, value.y) - AnchorReference();
			localPos = value;
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			int i = (int)axis;
			Vector2 s = m_SizeDelta;
			s[i] = size - ParentSize()[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
			m_SizeDelta = s;
		}

		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
		{
			int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
			bool end = edge == Edge.Top || edge == Edge.Right;
			Vector2 min = m_AnchorMin, max = m_AnchorMax, position = m_AnchoredPosition, delta = m_SizeDelta;
			min[axis] = end ? 1f : 0f;
			max[axis] = min[axis];
			delta[axis] = size;
			position[axis] = end ? -inset - size * (1f - m_Pivot[axis]) : inset + size * m_Pivot[axis];
			m_AnchorMin = min;
			m_AnchorMax = max;
			m_SizeDelta = delta;
			m_AnchoredPosition = position;
		}

		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
			fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
			fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
			fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			GetLocalCorners(fourCornersArray);
			for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}

		internal override void CopyLocalValues(Transform source)
		{
			base.CopyLocalValues(source);
			RectTransform r = source as RectTransform;
			if (r == null) return;
			m_AnchorMin = r.m_AnchorMin;
			m_AnchorMax = r.m_AnchorMax;
			m_Pivot = r.m_Pivot;
			m_AnchoredPosition = r.m_AnchoredPosition;
			m_SizeDelta = r.m_SizeDelta;
		}
	}
}
