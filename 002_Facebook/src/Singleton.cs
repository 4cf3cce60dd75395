/*
 * Gives each reference type T one shared instance, created by the static constructor the first
 * time Singleton<T> is used.
 */
using System;

public class Singleton<T> where T : class, new()
{
	private static object syncRoot;

	private static int cnt;

	public static T Instance
	{
		get;
		private set;
	}

	static Singleton()
	{
		Singleton<T>.syncRoot = new UnityEngine.Object();
		Singleton<T>.cnt = 0;
		object obj = Singleton<T>.syncRoot;
		lock (obj)
		{
			if (Singleton<T>.Instance == null)
			{
				Singleton<T>.Instance = Activator.CreateInstance<T>();
				Singleton<T>.cnt++;
			}
		}
	}

	public virtual void Clear()
	{
	}
}
