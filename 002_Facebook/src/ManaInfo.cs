/*
 * Shows a mana number in a child text named Text_Mana, colored by the color entry whose index is
 * the type's value. Init must run before SetMana.
 */
using UnityEngine;
public class ManaInfo : MonoBehaviour {

	private TextBinder textMana;
	private int mana = 0;

	public Color[] color = new Color[3];
	public enum eManaInfoColorType{
		Type_Normal = 0,
		Type_Posible,
		Type_Imposible,
	}

	public void Init()
	{
		textMana = TextBinder.FindObjectByName (gameObject, "Text_Mana", true);
	}

	public void SetMana( int mana, eManaInfoColorType type = eManaInfoColorType.Type_Normal ){
		// A call that repeats the stored mana is skipped, color included; since mana starts at 0,
		// a first call with 0 changes nothing.
		if (this.mana != mana) {
			this.mana = mana;
			textMana.text = mana.ToString ();
			textMana.color = color [(int)type];
		}
	}

}
