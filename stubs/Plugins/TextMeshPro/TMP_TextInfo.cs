// Stand-in for TextMeshPro: TMPro.TMP_TextInfo and TMPro.TMP_LineInfo, the laid-out lines that
// TMP_Text.GetTextInfo reports.
namespace TMPro
{
	public class TMP_TextInfo
	{
		public int lineCount;
		public TMP_LineInfo[] lineInfo;
	}

	public struct TMP_LineInfo
	{
		public float length;
		public float lineHeight;
	}
}
