// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Text. It keeps its text; the
// preferred size is worked out plainly from the text (half the font size per character, one font
// size per line), as there is no font to measure with.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		string shown = "";

		public virtual string text { get { return shown; } set { shown = value ?? ""; } }
		public int fontSize { get; set; } = 14;

		public virtual float preferredWidth
		{
			get
			{
				int longest = 0;
				foreach (string line in shown.Split('\n'))
					if (line.Length > longest)
						longest = line.Length;
				return longest * fontSize * 0.5f;
			}
		}

		public virtual float preferredHeight
		{
			get { return shown.Length == 0 ? 0f : shown.Split('\n').Length * fontSize; }
		}
	}
}
