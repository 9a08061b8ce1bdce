	using UnityEngine;
	using UnityEngine.UI;
	using System.Collections.Generic;

	/// <summary>
	/// Draws eight shadows, at the diagonal, vertical and horizontal offsets of effectDistance.
	/// </summary>
	public class Outline8 : ModifiedShadow
	{
		public override void ModifyVertices(List<UIVertex> verts)
		{
			if (!IsActive())
				return;

			// count is read once, so every pass covers the first count vertices and not the ones
			// that earlier passes appended.
			int count = verts.Count;
			
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, effectDistance.x, effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, effectDistance.x, -effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, -effectDistance.x, effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, -effectDistance.x, -effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, 0, effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, 0, -effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, effectDistance.x, 0 );
			ApplyShadowZeroAlloc(verts, effectColor, 0, count, -effectDistance.x, 0 );
		}
	}
