// Stand-in for Unity's uGUI Image and RawImage: one quad over the rect, so the client runs without Unity.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		private Sprite m_Sprite;
		private Sprite m_OverrideSprite;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set
			{
				if (m_Sprite == value)
					return;
				m_Sprite = value;
				SetAllDirty();
			}
		}

		/// <summary>Drawn instead of sprite while set.</summary>
		public Sprite overrideSprite
		{
			get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; }
			set
			{
				if (m_OverrideSprite == value)
					return;
				m_OverrideSprite = value;
				SetAllDirty();
			}
		}

		/// <summary>One quad over the rect.</summary>
		protected override void OnPopulateMesh(VertexHelper toFill)
		{
			toFill.Clear();
			toFill.AddRectQuad(GetPixelAdjustedRect(), color, new Rect(0f, 0f, 1f, 1f));
		}
	}

	public class RawImage : MaskableGraphic
	{
		private Texture m_Texture;
		private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

		public override Texture mainTexture { get { return m_Texture; } }

		public Texture texture
		{
			get { return m_Texture; }
			set
			{
				if (m_Texture == value)
					return;
				m_Texture = value;
				SetVerticesDirty();
				SetMaterialDirty();
			}
		}

		public Rect uvRect
		{
			get { return m_UVRect; }
			set
			{
				if (m_UVRect.Equals(value))
					return;
				m_UVRect = value;
				SetVerticesDirty();
			}
		}

		/// <summary>One quad over the rect with the uvs of uvRect.</summary>
		protected override void OnPopulateMesh(VertexHelper vh)
		{
			vh.Clear();
			vh.AddRectQuad(GetPixelAdjustedRect(), color, uvRect);
		}
	}
}
