// Stand-in for Unity's uGUI Text: one quad per visible character on a fixed-advance layout (no font rasterizer), so the client runs without Unity.
using System.Text.RegularExpressions;

namespace UnityEngine.UI
{
	/// <summary>
	/// The mesh has one quad per visible (non-whitespace) character, laid left to right at an
	/// advance of fontSize * 0.5 from the top-left of the rect; '\n' starts a new line
	/// fontSize * lineSpacing lower. With rich text the tags draw nothing, except a quad tag,
	/// which draws one quad as an image placeholder does.
	/// </summary>
	public class Text : MaskableGraphic, ILayoutElement
	{
		private static readonly Regex s_Tags = new Regex(@"</?(b|i|size|color|material)(=[^>]*)?>");
		private static readonly Regex s_Quad = new Regex(@"<quad[^>]*>");

		[SerializeField]
		protected string m_Text = string.Empty;
		private Font m_Font;
		private int m_FontSize = 14;
		private TextAnchor m_Alignment = TextAnchor.UpperLeft;
		private bool m_RichText = true;
		private float m_LineSpacing = 1f;
		private TextGenerator m_TextCache;
		private TextGenerator m_TextCacheForLayout;

		public TextGenerator cachedTextGenerator
		{
			get { return m_TextCache ?? (m_TextCache = new TextGenerator()); }
		}

		public TextGenerator cachedTextGeneratorForLayout
		{
			get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); }
		}

		/// <summary>An empty or null value clears the text; an equal value changes nothing.</summary>
		public virtual string text
		{
			get { return m_Text; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					if (string.IsNullOrEmpty(m_Text))
						return;
					m_Text = "";
					SetVerticesDirty();
				}
				else if (m_Text != value)
				{
					m_Text = value;
					SetVerticesDirty();
					SetLayoutDirty();
				}
			}
		}

		public Font font
		{
			get { return m_Font; }
			set
			{
				if (m_Font == value)
					return;
				m_Font = value;
				SetAllDirty();
			}
		}

		public int fontSize
		{
			get { return m_FontSize; }
			set
			{
				if (m_FontSize == value)
					return;
				m_FontSize = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public TextAnchor alignment
		{
			get { return m_Alignment; }
			set
			{
				if (m_Alignment == value)
					return;
				m_Alignment = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public bool supportRichText
		{
			get { return m_RichText; }
			set
			{
				if (m_RichText == value)
					return;
				m_RichText = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		public float lineSpacing
		{
			get { return m_LineSpacing; }
			set
			{
				if (m_LineSpacing == value)
					return;
				m_LineSpacing = value;
				SetVerticesDirty();
				SetLayoutDirty();
			}
		}

		/// <summary>The characters that are laid out: the text without its rich-text tags (a quad tag counts as one character).</summary>
		private string LaidOutText()
		{
			string s = text ?? "";
			if (!supportRichText)
				return s;
			s = s_Quad.Replace(s, "\uFFFC");
			return s_Tags.Replace(s, "");
		}

		protected override void OnPopulateMesh(VertexHelper toFill)
		{
			toFill.Clear();
			var r = GetPixelAdjustedRect();
			float advance = fontSize * 0.5f;
			float lineHeight = fontSize * lineSpacing;
			float top = r.y + r.height;
			Color32 c = color;
			var uv = new Rect(0f, 0f, 1f, 1f);
			int line = 0, column = 0;
			foreach (char ch in LaidOutText())
			{
				if (ch == '\n')
				{
					line++;
					column = 0;
					continue;
				}
				if (!char.IsWhiteSpace(ch))
				{
					float y = top - line * lineHeight - fontSize;
					toFill.AddRectQuad(new Rect(r.x + column * advance, y, advance, fontSize), c, uv);
				}
				column++;
			}
		}

		public virtual void CalculateLayoutInputHorizontal() { }
		public virtual void CalculateLayoutInputVertical() { }
		public virtual float minWidth { get { return 0f; } }
		public virtual float flexibleWidth { get { return -1f; } }
		public virtual float minHeight { get { return 0f; } }
		public virtual float flexibleHeight { get { return -1f; } }
		public virtual int layoutPriority { get { return 0; } }

		/// <summary>The longest line at fontSize * 0.5 per character.</summary>
		public virtual float preferredWidth
		{
			get
			{
				int longest = 0;
				foreach (var l in LaidOutText().Split('\n'))
					longest = System.Math.Max(longest, l.Length);
				return longest * fontSize * 0.5f;
			}
		}

		/// <summary>The line count at fontSize * lineSpacing per line.</summary>
		public virtual float preferredHeight
		{
			get
			{
				string s = LaidOutText();
				if (s.Length == 0)
					return 0f;
				return s.Split('\n').Length * fontSize * lineSpacing;
			}
		}
	}
}
