using UnityEngine;

public class PopupBase : MonoBehaviour 
{
	public void Init()
	{
	} // end Init
	
} // end PopupBase
