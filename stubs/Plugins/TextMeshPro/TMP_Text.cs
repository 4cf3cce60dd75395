// Stand-in for TextMeshPro: TMPro.TMP_Text, the base of the TextMeshPro texts. It is a UI graphic
// (so it keeps its colour like any other) that holds its text, line spacing and font material;
// nothing is drawn. GetTextInfo lays the text out plainly, as there is no font to measure with:
// a line per '\n', half the font size per character, one font size plus the line spacing per
// line.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_Text : MaskableGraphic
	{
		const float FontSize = 36f;

		string shown = "";
		Material ownFontMaterial;

		public virtual string text { get { return shown; } set { shown = value ?? ""; } }

		public float lineSpacing { get; set; }

		public virtual Material fontMaterial
		{
			get
			{
				if (ownFontMaterial == null)
					ownFontMaterial = new Material(Shader.Find("TextMeshPro/Distance Field"));
				return ownFontMaterial;
			}
			set { ownFontMaterial = value; }
		}

		public void SetText(string text)
		{
			this.text = text;
		}

		public TMP_TextInfo GetTextInfo(string text)
		{
			string[] lines = (text ?? "").Split('\n');
			TMP_TextInfo info = new TMP_TextInfo();
			info.lineCount = lines.Length;
			info.lineInfo = new TMP_LineInfo[lines.Length];
			for (int i = 0; i < lines.Length; ++i)
			{
				info.lineInfo[i].length = lines[i].Length * FontSize * 0.5f;
				info.lineInfo[i].lineHeight = FontSize + lineSpacing;
			}
			return info;
		}
	}
}
