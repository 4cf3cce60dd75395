// Part of the headless stand-in for the Unity engine: the legacy Animation component with its
// states, clips and events. Nothing is posed: a played state runs its clip's length in game time
// and then ends (or wraps when it loops), and the clip's AnimationEvents fire on the way by calling
// the named method on the object's MonoBehaviours, as Unity does, so flows that wait on them go on.
// The frame loop advances it through its Update.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum WrapMode { Loop = 2 }

	public enum AnimationCullingType { AlwaysAnimate = 0 }

	public class AnimationClip : Object
	{
		// A placeholder clip (no file provides it) lasts one second.
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public AnimationClip() { length = 1f; }

		public float length { get; set; }
		public WrapMode wrapMode { get; set; }

		public void AddEvent(AnimationEvent evt) { events.Add(evt); }
	}

	public class AnimationEvent
	{
		public string functionName { get; set; }
		public float time { get; set; }
		public string stringParameter { get; set; }
		public int intParameter { get; set; }
		public float floatParameter { get; set; }
		public AnimationState animationState { get; internal set; }
	}

	[System.Serializable]
	public class AnimationState
	{
		internal AnimationState(AnimationClip clip, string name)
		{
			this.clip = clip;
			this.name = name;
			wrapMode = clip.wrapMode;
			speed = 1f;
		}

		public AnimationClip clip { get; private set; }
		public string name { get; private set; }
		public float length { get { return clip.length; } }
		public float time { get; set; }
		public float speed { get; set; }
		public WrapMode wrapMode { get; set; }
	}

	public class Animation : Behaviour, IEnumerable
	{
		// A clone gets copies of the states; it does not go on playing the original's.
		List<AnimationState> states = new List<AnimationState>();
		[System.NonSerialized] AnimationState current;

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public AnimationCullingType cullingType { get; set; }

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		public bool isPlaying { get { return current != null; } }
		public bool IsPlaying(string name) { return current != null && current.name == name; }

		// Under a new name the state holds its own copy of the clip, events included, as Unity makes one.
		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip.name != newName)
			{
				AnimationClip own = new AnimationClip { name = newName, length = clip.length, wrapMode = clip.wrapMode };
				own.events.AddRange(clip.events);
				clip = own;
			}
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState(clip, newName));
		}

		// Plays the default clip.
		public bool Play()
		{
			if (clip == null)
				return false;
			AnimationState state = states.Find(s => s.clip == clip);
			if (state == null)
			{
				state = new AnimationState(clip, clip.name);
				states.Add(state);
			}
			Begin(state);
			return true;
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
				return false;
			Begin(state);
			return true;
		}

		// There is no blending here: a cross-fade switches to the state at once.
		public void CrossFade(string animation, float fadeLength) { Play(animation); }

		public void Stop()
		{
			foreach (AnimationState state in states)
				state.time = 0f;
			current = null;
		}

		// Poses the object at the states' times; there is no pose to set here.
		public void Sample() { }

		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }

		void Begin(AnimationState state)
		{
			if (current != state)
				state.time = 0f;
			current = state;
		}

		void OnEnable()
		{
			if (playAutomatically && clip != null && current == null)
				Play();
		}

		void OnDisable() { Stop(); }

		void Update()
		{
			AnimationState state = current;
			if (state == null)
				return;
			float from = state.time;
			float to = from + Time.deltaTime * state.speed;
			float length = state.length;
			if (to < length)
			{
				state.time = to;
				FireEvents(state, from, to, false);
				return;
			}
			FireEvents(state, from, length, true);
			if (current != state)
				return;
			if (state.wrapMode == WrapMode.Loop && length > 0f)
			{
				state.time = to % length;
				FireEvents(state, 0f, state.time, false);
			}
			else
			{
				state.time = 0f;
				current = null;
			}
		}

		// Fires the events of the state's clip whose time is in [from, to), or [from, end] when the
		// state reaches its end.
		void FireEvents(AnimationState state, float from, float to, bool toEnd)
		{
			foreach (AnimationEvent evt in state.clip.events.ToArray())
			{
				if (evt.time < from || (evt.time >= to && !toEnd))
					continue;
				evt.animationState = state;
				foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
					Send(script, evt);
			}
		}

		// Calls the event's method on the script, passing the event or its parameter as the method
		// takes it, as Unity does.
		static void Send(MonoBehaviour script, AnimationEvent evt)
		{
			MethodInfo method = Messages.Find(script.GetType(), evt.functionName, true);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				System.Type type = parameters[0].ParameterType;
				if (type == typeof(AnimationEvent))
					args = new object[] { evt };
				else if (type == typeof(string))
					args = new object[] { evt.stringParameter };
				else if (type == typeof(int))
					args = new object[] { evt.intParameter };
				else if (type == typeof(float))
					args = new object[] { evt.floatParameter };
				else
					return;
			}
			Messages.Invoke(method, script, args);
		}
	}
}
