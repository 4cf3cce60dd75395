// Part of the headless stand-in for the Unity engine: UnityEngine.GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		Transform ownTransform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
	}
}
