// Part of the headless stand-in for the Unity engine: UnityEngine.Physics. There is no geometry: a
// ray hits the object the host names as under the pointer (Host.PointerTarget) when it is active and
// its layer is in the mask.
namespace UnityEngine
{
	public static class Physics
	{
		public const int IgnoreRaycastLayer = 4;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
		public const int AllLayers = -1;

		public static bool Raycast(Ray ray) { RaycastHit hit; return Cast(ray, out hit, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float maxDistance) { RaycastHit hit; return Cast(ray, out hit, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float maxDistance, int layerMask) { RaycastHit hit; return Cast(ray, out hit, layerMask); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Cast(ray, out hitInfo, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Cast(ray, out hitInfo, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Cast(ray, out hitInfo, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit hit; return Cast(new Ray(origin, direction), out hit, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit hit; return Cast(new Ray(origin, direction), out hit, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit hit; return Cast(new Ray(origin, direction), out hit, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Cast(new Ray(origin, direction), out hitInfo, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Cast(new Ray(origin, direction), out hitInfo, DefaultRaycastLayers); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Cast(new Ray(origin, direction), out hitInfo, layerMask); }

		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			RaycastHit hit;
			return Cast(ray, out hit, layerMask) ? new[] { hit } : new RaycastHit[0];
		}

		static bool Cast(Ray ray, out RaycastHit hit, int layerMask)
		{
			hit = new RaycastHit();
			GameObject target = Headless.Host.PointerTarget;
			if (target == null || !target.activeInHierarchy || (layerMask & (1 << target.layer)) == 0) return false;
			hit.hitTransform = target.transform;
			hit.hitCollider = (Collider)target.FindComponent(typeof(Collider));
			hit.point = target.transform.position;
			hit.normal = -ray.direction;
			hit.distance = Vector3.Distance(ray.origin, hit.point);
			return true;
		}
	}
}
