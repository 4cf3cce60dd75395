/*
 * Shows mission-complete popups one at a time. Show queues an entry while one is visible; each
 * popup destroys itself after two seconds, and its OnDestroy clears the static flag and shows the
 * oldest queued entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionComplete : MonoBehaviour 
{
	static bool isShow = false;
	static List<MissionInfo> missions = new List<MissionInfo>();
	private class MissionInfo
	{
		public string title;
		public string content;
	}

	private static GameObject loadedObject = null;
	
	public static void Show(string title, string content)
	{
		if (loadedObject == null)
		{
			loadedObject = ResourceLoader.Load<GameObject> ("UI", "UI/Common", "UI_Canvas_Mission_Complete.prefab");
		}

		if (isShow)
		{
			missions.Add(new MissionInfo(){title = title, content = content});
		}
		else
		{
			isShow = true;
			GameObject missionComplete = GameObject.Instantiate (loadedObject) as GameObject;
			MissionComplete mc = missionComplete.AddComponent<MissionComplete>();
			mc.Init(title, content);
			DontDestroyOnLoad(missionComplete);
		}
	}
	
	private void Init(string title, string content)
	{
		TextBinder textTitle = TextBinder.FindObjectByName(gameObject, "Text_Title");
		TextBinder textContent = TextBinder.FindObjectByName(gameObject, "Text_Content");
		
		textTitle.text = title;
		textContent.text = content;
		
		Destroy(gameObject, 2);
	}

	void OnDestroy()
	{
		isShow = false;
		if (missions.Count > 0)
		{
			// isShow was just cleared, so this instantiates at once instead of queuing the entry
			// again.
			MissionComplete.Show(missions[0].title, missions[0].content);
			missions.RemoveAt(0);
		}
	}
}
