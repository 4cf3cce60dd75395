// Stand-in for unity-webview's WebViewObject: there is no web view here, so LoadURL logs the URL
// that would be shown and the other members do nothing.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public void Init(Action<string> cb = null, bool transparent = false, string ua = "", Action<string> err = null, Action<string> ld = null, bool enableWKWebView = false)
	{
	}

	public void LoadURL(string url)
	{
		Debug.Log("WebViewObject: would show " + url);
	}

	public void SetVisibility(bool v)
	{
	}

	public void SetMargins(int left, int top, int right, int bottom)
	{
	}
}
