// Stand-in for TextMeshPro: TMPro.TextMeshProUGUI, the TextMeshPro text of a UI canvas (all of its
// state is in TMP_Text).
namespace TMPro
{
	public class TextMeshProUGUI : TMP_Text
	{
	}
}
