/*
 * Links a tab's button colour changers to an optional content root. Select recolours the tab and
 * shows its content, and Unselect does the reverse. Changer collects every ButtonColorChanger
 * under a GameObject and calls Init on each once when it is built.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabInfo
{
	public class Changer
	{
		public ButtonColorChanger[] changer;

		public Changer(GameObject go)
		{
			this.Init(go.GetComponentsInChildren<ButtonColorChanger>());
		}

		private void Init(ButtonColorChanger[] changer)
		{
			this.changer = changer;
			for (int i = 0; i < changer.Length; i++)
			{
				changer[i].Init();
			}
		}

		public void Select()
		{
			for (int i = 0; i < this.changer.Length; i++)
			{
				this.changer[i].Select();
			}
		}

		public void Unselect()
		{
			for (int i = 0; i < this.changer.Length; i++)
			{
				this.changer[i].Unselect();
			}
		}
	}

	public int seq;

	public TabInfo.Changer changer;

	public GameObject contentsRoot;

	public GameObject tabObject;

	public void Select()
	{
		this.changer.Select();
		// A tab without a contents root only changes its button colours.
		if (this.contentsRoot != null)
		{
			ExObject.SetActive(this.contentsRoot, true);
		}
	}

	public void Unselect()
	{
		this.changer.Unselect();
		if (this.contentsRoot != null)
		{
			ExObject.SetActive(this.contentsRoot, false);
		}
	}
}
