using UnityEngine;

/// <summary>
/// Loading progress.
/// 참조하는 game object 가 'UI/Common' 이라는 resource folder 에 있습니다.
/// </summary>
public class LoadingProgress 
{
	private static GameObject loadingObject = null;
	private static TextBinder textMessage = null; 
	
	/// <summary>
	/// Show the specified msg.
	/// msg 는 null 로 넘어 오면 "Loading..." 으로 세팅 한다.
	/// </summary>
	/// <param name='msg'>
	/// Message.
	/// </param>
	public static void Show(string msg = null)
	{
		if (loadingObject == null)
		{
			GameObject prefab = ResourceLoader.Load<GameObject> ("UI", "UI/Common", "UI_Loading_Box.prefab");
			loadingObject = Object.Instantiate(prefab) as GameObject;
			textMessage = TextBinder.FindObjectByName(loadingObject, "Text_Loading");
		}
		else
		{
			ExObject.SetActive(loadingObject, true);
		}
		
		if (msg == null)
			textMessage.text = "Loading...";
		else
			textMessage.text = msg;
	}
	
	public static void Hide()
	{
		if (loadingObject != null)
		{
			ExObject.SetActive(loadingObject, false);			
		}
	}
}
