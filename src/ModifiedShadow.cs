using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Modified shadow.
/// </summary>
public class ModifiedShadow : Shadow
{
	/// <summary>
	/// Modifies the mesh.
	/// </summary>
	/// <param name="vh">Vertex data.</param>
	public override void ModifyMesh(VertexHelper vh)
	{
		if (enabled)
		{
			var output = ListPool<UIVertex>.Get();

			// Flattens the mesh to three vertices per triangle, so subclasses can append copies
			// freely; the mesh is rebuilt from this stream.
			vh.GetUIVertexStream(output);
			ModifyVertices(output);
			vh.Clear();
			vh.AddUIVertexTriangleStream(output);

			ListPool<UIVertex>.Release(output);
		}
	}

	/// <summary>
	/// Modifies the vertices.
	/// </summary>
	/// <param name="verts">UIVertex buffer.</param>
	public virtual void ModifyVertices(List<UIVertex> verts)
	{
	}
}
