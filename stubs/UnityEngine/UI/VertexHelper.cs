// Stand-in for Unity's uGUI VertexHelper and UIVertex (the mesh a Graphic builds), so the client runs without Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct UIVertex
	{
		public Vector3 position;
		public Vector3 normal;
		public Vector4 tangent;
		public Color32 color;
		public Vector4 uv0;
		public Vector4 uv1;
		public Vector4 uv2;
		public Vector4 uv3;

		public static UIVertex simpleVert = new UIVertex
		{
			position = new Vector3(0f, 0f, 0f),
			normal = new Vector3(0f, 0f, -1f),
			tangent = new Vector4(1f, 0f, 0f, -1f),
			color = new Color32(255, 255, 255, 255),
			uv0 = new Vector4(0f, 0f, 0f, 0f),
			uv1 = new Vector4(0f, 0f, 0f, 0f),
			uv2 = new Vector4(0f, 0f, 0f, 0f),
			uv3 = new Vector4(0f, 0f, 0f, 0f)
		};
	}
}

namespace UnityEngine.UI
{
	/// <summary>Vertices plus triangle indices into them.</summary>
	public class VertexHelper : IDisposable
	{
		private readonly List<UIVertex> m_Verts = new List<UIVertex>();
		private readonly List<int> m_Indices = new List<int>();

		/// <summary>
		/// Unity's VertexHelper also has a constructor that takes a Mesh and starts from its
		/// vertices, but this stub can only start empty.
		/// </summary>
		public VertexHelper()
		{
		}

		public int currentVertCount { get { return m_Verts.Count; } }

		public int currentIndexCount { get { return m_Indices.Count; } }

		public void Clear()
		{
			m_Verts.Clear();
			m_Indices.Clear();
		}

		public void Dispose()
		{
			Clear();
		}

		public void PopulateUIVertex(ref UIVertex vertex, int i)
		{
			vertex = m_Verts[i];
		}

		public void SetUIVertex(UIVertex vertex, int i)
		{
			m_Verts[i] = vertex;
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent)
		{
			var v = UIVertex.simpleVert;
			v.position = position;
			v.color = color;
			v.uv0 = new Vector4(uv0.x, uv0.y, 0f, 0f);
			v.uv1 = new Vector4(uv1.x, uv1.y, 0f, 0f);
			v.normal = normal;
			v.tangent = tangent;
			m_Verts.Add(v);
		}

		public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
		{
			AddVert(position, color, uv0, new Vector2(0f, 0f), UIVertex.simpleVert.normal, UIVertex.simpleVert.tangent);
		}

		public void AddVert(UIVertex v)
		{
			m_Verts.Add(v);
		}

		public void AddTriangle(int idx0, int idx1, int idx2)
		{
			m_Indices.Add(idx0);
			m_Indices.Add(idx1);
			m_Indices.Add(idx2);
		}

		/// <summary>Four corners in order, drawn as the triangles 0-1-2 and 2-3-0.</summary>
		public void AddUIVertexQuad(UIVertex[] verts)
		{
			int start = currentVertCount;
			for (int i = 0; i < 4; i++)
				AddVert(verts[i]);
			AddTriangle(start, start + 1, start + 2);
			AddTriangle(start + 2, start + 3, start);
		}

		/// <summary>Appends the vertices and the indices as given.</summary>
		public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
		{
			if (verts != null)
				m_Verts.AddRange(verts);
			if (indices != null)
				m_Indices.AddRange(indices);
		}

		/// <summary>Every three vertices of the stream become one triangle.</summary>
		public void AddUIVertexTriangleStream(List<UIVertex> verts)
		{
			if (verts == null)
				return;
			int start = m_Verts.Count;
			m_Verts.AddRange(verts);
			for (int i = 0; i + 2 < verts.Count; i += 3)
				AddTriangle(start + i, start + i + 1, start + i + 2);
		}

		/// <summary>Fills stream with one vertex per index (three per triangle).</summary>
		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			foreach (int i in m_Indices)
				stream.Add(m_Verts[i]);
		}

		/// <summary>A quad over pos with the uvs of uv, in the 0-1-2, 2-3-0 order.</summary>
		internal void AddRectQuad(Rect pos, Color32 color, Rect uv)
		{
			// Unity's VertexHelper has no AddRectQuad; the Text of these stubs draws each of its
			// characters through it.
			int start = currentVertCount;
			AddVert(new Vector3(pos.x, pos.y, 0f), color, new Vector2(uv.x, uv.y));
			AddVert(new Vector3(pos.x, pos.y + pos.height, 0f), color, new Vector2(uv.x, uv.y + uv.height));
			AddVert(new Vector3(pos.x + pos.width, pos.y + pos.height, 0f), color, new Vector2(uv.x + uv.width, uv.y + uv.height));
			AddVert(new Vector3(pos.x + pos.width, pos.y, 0f), color, new Vector2(uv.x + uv.width, uv.y));
			AddTriangle(start, start + 1, start + 2);
			AddTriangle(start + 2, start + 3, start);
		}

		/// <summary>
		/// Unity's VertexHelper has no CopyTo; there, FillMesh writes the vertices and indices into
		/// a Mesh instead.
		/// </summary>
		internal void CopyTo(List<UIVertex> verts, List<int> indices)
		{
			verts.Clear();
			verts.AddRange(m_Verts);
			indices.Clear();
			indices.AddRange(m_Indices);
		}
	}
}
