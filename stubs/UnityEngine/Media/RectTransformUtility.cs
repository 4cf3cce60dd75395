// Part of the headless stand-in for the Unity engine: UnityEngine.RectTransformUtility, with plain
// math. Without a camera (an overlay canvas) screen points are world points on the canvas; with one,
// the camera's ray through the screen point meets the rect's plane.
namespace UnityEngine
{
	public static class RectTransformUtility
	{
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			Vector3 world = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
			if (cam != null)
			{
				Ray ray = cam.ScreenPointToRay(screenPoint);
				Vector3 normal = rect.rotation * Vector3.forward;
				float facing = Vector3.Dot(ray.direction, normal);
				if (Mathf.Abs(facing) < 1e-6f)
					return false;
				float distance = Vector3.Dot(rect.position - ray.origin, normal) / facing;
				world = ray.origin + ray.direction * distance;
			}
			Vector3 local = rect.InverseTransformPoint(world);
			localPoint = new Vector2(local.x, local.y);
			return true;
		}

		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			if (cam == null)
				return new Vector2(worldPoint.x, worldPoint.y);
			Vector3 screen = cam.WorldToScreenPoint(worldPoint);
			return new Vector2(screen.x, screen.y);
		}
	}
}
