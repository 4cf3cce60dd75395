// Part of the headless stand-in for the Unity engine: UnityEngine.AsyncOperation (a scene load):
// progress reaches 0.9 at the next frame and stays there while allowSceneActivation is false; the
// load then happens at the start of a frame and isDone becomes true.
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		bool done;

		public bool isDone { get { return done; } }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
		public event Action<AsyncOperation> completed;

		internal void Complete()
		{
			done = true;
			progress = 1f;
			if (completed != null) completed(this);
		}
	}
}
