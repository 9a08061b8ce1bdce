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

			// Each pass shadows the last count vertices, the copy of the original that the previous
			// pass appended, so every shadow lies one offset away and the original ends up last.
			int count = verts.Count;
			
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, effectDistance.x, effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, effectDistance.x, -effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, -effectDistance.x, effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, -effectDistance.x, -effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, 0, effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, 0, -effectDistance.y);
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, effectDistance.x, 0 );
			ApplyShadowZeroAlloc(verts, effectColor, verts.Count - count, verts.Count, -effectDistance.x, 0 );
		}
	}
