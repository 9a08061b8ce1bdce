// Stand-in for Unity's uGUI (UnityEngine.UI): Graphic and MaskableGraphic with mesh rebuild through OnPopulateMesh and the IMeshModifier components, so the client runs without Unity.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public enum CanvasUpdate
	{
		Prelayout = 0,
		Layout = 1,
		PostLayout = 2,
		PreRender = 3,
		LatePreRender = 4,
		MaxUpdateValue = 5
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	public interface IMeshModifier
	{
		void ModifyMesh(VertexHelper verts);
	}

	/// <summary>
	/// What the canvas does before a frame is drawn: marked layouts are rebuilt, then dirty graphics.
	/// It hooks Frames.BeforeRender whenever something is queued, so it survives Frames.Reset.
	/// </summary>
	internal static class CanvasUpdateQueue
	{
		private static readonly List<RectTransform> s_Layouts = new List<RectTransform>();
		private static readonly List<Graphic> s_Graphics = new List<Graphic>();
		private static readonly Action s_Run = Run;

		private static void Hook()
		{
			Frames.BeforeRender -= s_Run;
			Frames.BeforeRender += s_Run;
		}

		public static void QueueLayout(RectTransform rect)
		{
			if (!s_Layouts.Contains(rect))
				s_Layouts.Add(rect);
			Hook();
		}

		public static void QueueGraphic(Graphic graphic)
		{
			if (!s_Graphics.Contains(graphic))
				s_Graphics.Add(graphic);
			Hook();
		}

		public static void Run()
		{
			var layouts = s_Layouts.ToArray();
			s_Layouts.Clear();
			foreach (var rect in layouts)
			{
				if (rect != null && rect.gameObject.activeInHierarchy)
					LayoutRebuilder.ForceRebuildLayoutImmediate(rect);
			}
			var graphics = s_Graphics.ToArray();
			s_Graphics.Clear();
			foreach (var g in graphics)
			{
				if (g != null && g.IsActive())
					g.Rebuild(CanvasUpdate.PreRender);
			}
		}
	}

	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		private static Material s_DefaultUI;
		private static readonly List<Graphic> s_Live = new List<Graphic>();

		protected Material m_Material;
		private Color m_Color = new Color(1f, 1f, 1f, 1f);
		private bool m_RaycastTarget = true;
		private RectTransform m_RectTransform;
		private bool m_VertsDirty;
		private bool m_MaterialDirty;

		/// <summary>Stand-in member: the vertices of the last rebuilt mesh (after every IMeshModifier).</summary>
		public List<UIVertex> lastVertices = new List<UIVertex>();
		/// <summary>Stand-in member: the triangle indices of the last rebuilt mesh.</summary>
		public List<int> lastIndices = new List<int>();

		public static Material defaultGraphicMaterial
		{
			get
			{
				if (s_DefaultUI == null)
					s_DefaultUI = new Material(Shader.Find("UI/Default"));
				return s_DefaultUI;
			}
		}

		public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

		public virtual Color color
		{
			get { return m_Color; }
			set
			{
				if (m_Color.Equals(value))
					return;
				m_Color = value;
				SetVerticesDirty();
			}
		}

		public virtual bool raycastTarget
		{
			get { return m_RaycastTarget; }
			set { m_RaycastTarget = value; }
		}

		public RectTransform rectTransform
		{
			get
			{
				if (m_RectTransform == null)
					m_RectTransform = GetComponent<RectTransform>();
				return m_RectTransform;
			}
		}

		/// <summary>Without a material of its own the graphic draws with the default UI material.</summary>
		public virtual Material material
		{
			get { return m_Material != null ? m_Material : defaultMaterial; }
			set
			{
				if (m_Material == value)
					return;
				m_Material = value;
				SetMaterialDirty();
			}
		}

		public virtual Texture mainTexture { get { return null; } }

		protected override void OnEnable()
		{
			base.OnEnable();
			s_Live.Add(this);
			SetAllDirty();
		}

		protected override void OnDisable()
		{
			s_Live.Remove(this);
			base.OnDisable();
		}

		protected override void OnRectTransformDimensionsChange()
		{
			if (gameObject.activeInHierarchy)
			{
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		protected override void OnDidApplyAnimationProperties()
		{
			SetAllDirty();
		}

		protected override void OnValidate()
		{
			base.OnValidate();
			SetAllDirty();
		}

		public virtual void SetAllDirty()
		{
			SetLayoutDirty();
			SetVerticesDirty();
			SetMaterialDirty();
		}

		public virtual void SetLayoutDirty()
		{
			if (!IsActive())
				return;
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}

		public virtual void SetVerticesDirty()
		{
			if (!IsActive())
				return;
			m_VertsDirty = true;
			CanvasUpdateQueue.QueueGraphic(this);
			if (m_OnDirtyVertsCallback != null)
				m_OnDirtyVertsCallback();
		}

		public virtual void SetMaterialDirty()
		{
			if (!IsActive())
				return;
			m_MaterialDirty = true;
			CanvasUpdateQueue.QueueGraphic(this);
		}

		/// <summary>At PreRender the mesh is rebuilt (whether or not it was marked) and the marks cleared.</summary>
		public virtual void Rebuild(CanvasUpdate update)
		{
			if (update != CanvasUpdate.PreRender)
				return;
			UpdateGeometry();
			m_VertsDirty = false;
			if (m_MaterialDirty)
				UpdateMaterial();
			m_MaterialDirty = false;
		}

		/// <summary>Stand-in member: rebuilds the mesh now, as the canvas does before rendering.</summary>
		public void Rebuild()
		{
			Rebuild(CanvasUpdate.PreRender);
		}

		protected virtual void UpdateMaterial()
		{
		}

		/// <summary>OnPopulateMesh, then every IMeshModifier on the GameObject in component order; the result goes to lastVertices/lastIndices.</summary>
		protected virtual void UpdateGeometry()
		{
			var vh = new VertexHelper();
			var rt = rectTransform;
			if (rt == null || (rt.rect.width >= 0 && rt.rect.height >= 0))
				OnPopulateMesh(vh);
			foreach (var c in GetComponents<Component>())
			{
				var modifier = c as IMeshModifier;
				if (modifier != null)
					modifier.ModifyMesh(vh);
			}
			vh.CopyTo(lastVertices, lastIndices);
		}

		/// <summary>One quad over the rect in the graphic's color.</summary>
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
			vh.AddRectQuad(GetPixelAdjustedRect(), color, new Rect(0f, 0f, 1f, 1f));
		}

		public Rect GetPixelAdjustedRect()
		{
			var rt = rectTransform;
			return rt != null ? rt.rect : new Rect(0f, 0f, 0f, 0f);
		}

		/// <summary>False when the graphic is off or a raycast filter on it or on a parent rejects the point.</summary>
		public virtual bool Raycast(Vector2 sp, Camera eventCamera)
		{
			if (!isActiveAndEnabled)
				return false;
			for (var t = transform; t != null; t = t.parent)
			{
				foreach (var c in t.gameObject.GetComponents<Component>())
				{
					var filter = c as ICanvasRaycastFilter;
					if (filter == null)
						continue;
					var b = c as Behaviour;
					if (b != null && !b.isActiveAndEnabled)
						continue;
					if (!filter.IsRaycastLocationValid(sp, eventCamera))
						return false;
				}
			}
			return true;
		}

		/// <summary>The live raycast targets whose rect (placed at the transform's world position) holds the point, last enabled first.</summary>
		internal static List<Graphic> RaycastAllGraphics(Vector2 position)
		{
			var hits = new List<Graphic>();
			for (int i = s_Live.Count - 1; i >= 0; i--)
			{
				var g = s_Live[i];
				if (g == null || !g.raycastTarget || !g.isActiveAndEnabled)
					continue;
				var r = g.GetPixelAdjustedRect();
				var p = g.transform.position;
				float x = position.x - p.x, y = position.y - p.y;
				if (x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height && g.Raycast(position, null))
					hits.Add(g);
			}
			return hits;
		}

		private Events.UnityAction m_OnDirtyVertsCallback;

		public void RegisterDirtyVerticesCallback(Events.UnityAction action)
		{
			m_OnDirtyVertsCallback += action;
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
		private bool m_Maskable = true;

		public bool maskable
		{
			get { return m_Maskable; }
			set
			{
				if (m_Maskable == value)
					return;
				m_Maskable = value;
				SetMaterialDirty();
			}
		}
	}
}
