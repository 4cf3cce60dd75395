// Part of the headless stand-in for the Unity engine: UnityEngine.Physics. There is no geometry: a
// ray hits the object the host names as under the pointer (Host.PointerTarget) when it is active and
// its layer is in the mask.
namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Cast(ray, out hitInfo, layerMask); }

		static bool Cast(Ray ray, out RaycastHit hit, int layerMask)
		{
			hit = new RaycastHit();
			GameObject target = Headless.Host.PointerTarget;
			if (target == null || !target.activeInHierarchy || (layerMask & (1 << target.layer)) == 0) return false;
			hit.hitTransform = target.transform;
			hit.point = target.transform.position;
			hit.normal = -ray.direction;
			hit.distance = Vector3.Distance(ray.origin, hit.point);
			return true;
		}
	}
}
