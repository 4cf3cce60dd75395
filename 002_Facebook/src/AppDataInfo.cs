/*
 * Holds the deserialized contents of the server's _DataInfo.xml as read by ResourceCheck: gateway
 * endpoint, cache version, notice mode, per-store app versions and the asset bundle list.
 */
using UnityEngine;
using System.Collections.Generic;

public class AppDataInfo
{
	public string gwIP
	{
		get;
		set;
	}
	public int gwPort
	{
		get;
		set;
	}
	public int assetCache
	{
		get;
		set;
	}
	/// <summary>
	/// Compared with e_NoticeType values: NotSee skips notices, NoticeAndExit quits after OK, and
	/// NoticeAndContinue waits for OK.
	/// </summary>
	public int notice
	{
		get;
		set;
	}
	public class Data
	{
		public string path { get; set; }
		public string bundleName { get; set; }
		public int version { get; set; }
	}
	public List<StoreAppInfo> storeApp = new List<StoreAppInfo>();
	public List<Data> assetDatas = new List<Data>();
	public List<NoticeMessage> noticeMsg = new List<NoticeMessage>();

	public class StoreAppInfo
	{
		public string store { get; set; }
		public int appVersionNum { get; set; }
		public int assetVersionTest { get; set; }
		public string appURL { get; set; }
	}

	public class NoticeMessage
	{
		public string lang { get; set; }
		public string msg { get; set; }
	}
}
