// Stand-in for Unity's uGUI mesh effects (BaseMeshEffect, Shadow), so the client runs without Unity.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>A component that rewrites the mesh of the Graphic on its GameObject; turning it on or off re-dirties that mesh.</summary>
	public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
	{
		private Graphic m_Graphic;

		protected Graphic graphic
		{
			get
			{
				if (m_Graphic == null)
					m_Graphic = GetComponent<Graphic>();
				return m_Graphic;
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (graphic != null)
				graphic.SetVerticesDirty();
		}

		protected override void OnDisable()
		{
			if (graphic != null)
				graphic.SetVerticesDirty();
			base.OnDisable();
		}

		protected override void OnDidApplyAnimationProperties()
		{
			if (graphic != null)
				graphic.SetVerticesDirty();
			base.OnDidApplyAnimationProperties();
		}

		protected override void OnValidate()
		{
			base.OnValidate();
			if (graphic != null)
				graphic.SetVerticesDirty();
		}

		public abstract void ModifyMesh(VertexHelper vh);
	}

	/// <summary>Draws a copy of the mesh under it, moved by effectDistance and tinted with effectColor.</summary>
	public class Shadow : BaseMeshEffect
	{
		private const float kMaxEffectDistance = 600f;

		[SerializeField]
		private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
		[SerializeField]
		private Vector2 m_EffectDistance = new Vector2(1f, -1f);
		[SerializeField]
		private bool m_UseGraphicAlpha = true;

		public Color effectColor
		{
			get { return m_EffectColor; }
			set
			{
				m_EffectColor = value;
				if (graphic != null)
					graphic.SetVerticesDirty();
			}
		}

		/// <summary>Each component is kept within ±600.</summary>
		public Vector2 effectDistance
		{
			get { return m_EffectDistance; }
			set
			{
				value.x = System.Math.Clamp(value.x, -kMaxEffectDistance, kMaxEffectDistance);
				value.y = System.Math.Clamp(value.y, -kMaxEffectDistance, kMaxEffectDistance);
				if (m_EffectDistance.x == value.x && m_EffectDistance.y == value.y)
					return;
				m_EffectDistance = value;
				if (graphic != null)
					graphic.SetVerticesDirty();
			}
		}

		public bool useGraphicAlpha
		{
			get { return m_UseGraphicAlpha; }
			set
			{
				m_UseGraphicAlpha = value;
				if (graphic != null)
					graphic.SetVerticesDirty();
			}
		}

		/// <summary>
		/// For each vertex in [start, end) the unmoved vertex is appended at the end of the list and
		/// its slot becomes the shadow: moved by (x, y) and colored (alpha times the vertex alpha
		/// when useGraphicAlpha). The shadows so come first and are drawn under the originals.
		/// </summary>
		protected void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			if (verts.Capacity < verts.Count + end - start)
				verts.Capacity = verts.Count + end - start;
			for (int i = start; i < end; ++i)
			{
				var vt = verts[i];
				verts.Add(vt);
				var pos = vt.position;
				pos.x += x;
				pos.y += y;
				vt.position = pos;
				var c = color;
				if (m_UseGraphicAlpha)
					c.a = (byte)((c.a * verts[i].color.a) / 255);
				vt.color = c;
				verts[i] = vt;
			}
		}

		protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
		{
			ApplyShadowZeroAlloc(verts, color, start, end, x, y);
		}

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
				return;
			var output = new List<UIVertex>();
			vh.GetUIVertexStream(output);
			ApplyShadow(output, effectColor, 0, output.Count, effectDistance.x, effectDistance.y);
			vh.Clear();
			vh.AddUIVertexTriangleStream(output);
		}
	}
}
