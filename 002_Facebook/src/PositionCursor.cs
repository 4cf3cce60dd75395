/*
 * Keeps three child cursor objects, found by name, of which ShowCursor leaves only the chosen one
 * active. The type's value indexes the array, so the enum order must match the child order. Init
 * must run first and hides all three.
 */
using UnityEngine;

public class PositionCursor : MonoBehaviour {

	public enum ePositionType{
		Row_0 = 0,
		Row_1_Green,
		Row_1_Red,
	}

	GameObject[] cursorObject = new GameObject[3];

	public void Init()
	{
		cursorObject [0] = ExObject.FindChild (gameObject, "Position_Cursor_1");
		cursorObject [1] = ExObject.FindChild (gameObject, "Position_Cursor_2");
		cursorObject [2] = ExObject.FindChild (gameObject, "Position_Cursor_3");

		for (int i = 0; i < cursorObject.Length; i++) {
			ExObject.SetActive (cursorObject [i], false);
		}
	}

	public void ShowCursor( ePositionType type ){

		for (int i = 0; i < cursorObject.Length; i++) {
			if( i == (int)type ){
				// SetActive is called only when the state actually differs.
				if( !cursorObject [(int)type].activeInHierarchy ) {
					ExObject.SetActive (cursorObject [(int)type], true);
				}
			}else{
				if( cursorObject[i].activeSelf ){
					ExObject.SetActive (cursorObject [i], false);
				}
			}
		}
	}

	/// <summary>
	/// Turns all three off without choosing one.
	/// </summary>
	public void HideCursor(){
		for (int i = 0; i < cursorObject.Length; i++) {
			if( cursorObject[i].activeSelf ){
				ExObject.SetActive (cursorObject [i], false);
			}
		}
	}
}
