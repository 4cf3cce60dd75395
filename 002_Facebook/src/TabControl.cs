/*
 * Holds the tabs and the selected index. Select unselects every tab and then selects only the
 * chosen one, so exactly one tab stays active.
 */
using System.Collections.Generic;

public class TabControl
{
	public List<TabInfo> tabs = new List<TabInfo>();

	public int curTabIndex = -1;

	public void Select(int index)
	{
		curTabIndex = index;
		UnselectTabs();
		tabs[index].Select();
	}

	public void UnselectTabs()
	{
		for (int i = 0; i < tabs.Count; i++)
		{
			tabs[i].Unselect();
		}
	}

	public void Add(TabInfo tab)
	{
		tabs.Add(tab);
	}

	public TabInfo this[int i]
	{
		get
		{
			return tabs[i];
		}
	}
}
