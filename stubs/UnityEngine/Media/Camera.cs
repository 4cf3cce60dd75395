// Part of the headless stand-in for the Unity engine: UnityEngine.Camera. Nothing is rendered; the
// camera keeps its settings and converts between screen and world points with plain perspective math
// (its transform, fieldOfView, rect and the screen size). CopyFrom also takes the other camera's
// transform and layer, as Unity's does.
using UnityEngine.Headless;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Depth = 3 }

	public class Camera : Behaviour
	{
		// The first enabled camera on an active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject root in Host.Roots())
					foreach (Camera camera in root.GetComponentsInChildren<Camera>())
						if (camera.enabled && camera.gameObject.tag == "MainCamera")
							return camera;
				return null;
			}
		}

		public int cullingMask { get; set; } = -1;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public float depth { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public RenderTexture targetTexture { get; set; }

		public void CopyFrom(Camera other)
		{
			cullingMask = other.cullingMask;
			fieldOfView = other.fieldOfView;
			nearClipPlane = other.nearClipPlane;
			rect = other.rect;
			depth = other.depth;
			clearFlags = other.clearFlags;
			targetTexture = other.targetTexture;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
			gameObject.layer = other.gameObject.layer;
		}

		float PixelWidth { get { return (targetTexture != null ? targetTexture.width : Screen.width) * rect.width; } }
		float PixelHeight { get { return (targetTexture != null ? targetTexture.height : Screen.height) * rect.height; } }
		float HalfHeight { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		// x and y in pixels, z the depth in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfHeight = HalfHeight;
			float aspect = PixelWidth / PixelHeight;
			float x = local.x / (local.z * halfHeight * aspect);
			float y = local.y / (local.z * halfHeight);
			return new Vector3((x + 1f) * 0.5f * PixelWidth, (y + 1f) * 0.5f * PixelHeight, local.z);
		}

		// position.z is the depth in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = HalfHeight;
			float aspect = PixelWidth / PixelHeight;
			float x = (position.x / PixelWidth * 2f - 1f) * halfHeight * aspect * position.z;
			float y = (position.y / PixelHeight * 2f - 1f) * halfHeight * position.z;
			return transform.position + transform.rotation * new Vector3(x, y, position.z);
		}

		// From the near plane through the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			return new Ray(origin, (origin - transform.position).normalized);
		}
	}
}
