// Part of the headless stand-in for the Unity engine: UnityEngine.ParticleSystem. No particles are
// made; the modules are views that read and write the system's settings, as in Unity.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool emissionEnabled = true;
		float startDelay;
		float startLifetime = 5f;

		public EmissionModule emission { get { return new EmissionModule(this); } }
		public MainModule main { get { return new MainModule(this); } }

		public struct EmissionModule
		{
			readonly ParticleSystem system;

			internal EmissionModule(ParticleSystem system) { this.system = system; }

			public bool enabled { get { return system.emissionEnabled; } set { system.emissionEnabled = value; } }
		}

		public struct MainModule
		{
			readonly ParticleSystem system;

			internal MainModule(ParticleSystem system) { this.system = system; }

			public float startDelayMultiplier { get { return system.startDelay; } set { system.startDelay = value; } }
			public float startLifetimeMultiplier { get { return system.startLifetime; } set { system.startLifetime = value; } }
		}
	}
}
