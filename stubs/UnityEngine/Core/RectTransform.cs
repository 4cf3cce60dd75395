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

		public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
		public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }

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
