// Part of the headless stand-in for the Unity engine: UnityEngine.Behaviour, a component that can be
// enabled; the engine calls its Unity messages (Awake, OnEnable, Start, Update ...) when it has them.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awakeCalled;  // Awake has been called
		internal bool startCalled;  // Start has been called
		internal bool enableCalled; // OnEnable has been called and OnDisable not since
		internal bool wakeHeld;     // added while a scene or a clone was being built

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				Engine.EnabledChanged(this);
			}
		}

		public bool isActiveAndEnabled { get { return isEnabled && owner != null && owner.activeInHierarchy; } }
	}
}
