// Stand-in for Unity's Camera and GeometryUtility: lens values, the main camera, world to screen and frustum planes computed plainly; nothing is drawn.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Skybox = 1,
		SolidColor = 2
	}

	[Flags]
	public enum DepthTextureMode
	{
		None = 0,
		Depth = 1
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;

		public float nearClipPlane { get; set; } = 0.3f;

		public float farClipPlane { get; set; } = 1000f;

		public bool orthographic { get; set; }

		public float orthographicSize { get; set; } = 5f;

		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

		public Color backgroundColor { get; set; } = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0.019607844f);

		public DepthTextureMode depthTextureMode { get; set; }

		public RenderTexture targetTexture { get; set; }

		public int cullingMask { get; set; } = -1;

		float[] m_LayerCullDistances = new float[32];

		// Handed out and taken in as copies, as Unity does.
		public float[] layerCullDistances
		{
			get { return (float[])m_LayerCullDistances.Clone(); }
			set { m_LayerCullDistances = (float[])value.Clone(); }
		}

		// The first enabled camera tagged "MainCamera" on an active object.
		public static Camera main
		{
			get
			{
				return (Camera)Runtime.AllObjects(typeof(Camera), false).FirstOrDefault(c => ((Camera)c).enabled && ((Camera)c).tag == "MainCamera");
			}
		}

		public static Camera[] allCameras
		{
			get
			{
				return Runtime.AllObjects(typeof(Camera), false).Cast<Camera>().Where(c => c.enabled).ToArray();
			}
		}

		float Aspect
		{
			get { return Screen.height > 0 ? (float)Screen.width / Screen.height : 1f; }
		}

		// Half the height of the view at a distance of one unit in front of the camera (or the half height itself, orthographic).
		float HalfHeight(float depth)
		{
			return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depth;
		}

		// Unity draws the view into targetTexture on this call; nothing is drawn here.
		public void Render()
		{
		}

		// Pixels from the bottom left of the screen; z is the distance in front of the camera in world units.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfH = HalfHeight(local.z);
			if (halfH == 0f)
				return new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, local.z);
			float nx = local.x / (halfH * Aspect);
			float ny = local.y / halfH;
			return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
		}

		// The six planes of the view volume, normals pointing inside: left, right, bottom, top, near, far (Unity's order).
		internal Plane[] FrustumPlanes()
		{
			Transform t = transform;
			Vector3 pos = t.position, fwd = t.forward, right = t.right, up = t.up;
			Plane[] planes = new Plane[6];
			if (orthographic)
			{
				float h = orthographicSize, w = orthographicSize * Aspect;
				planes[0] = new Plane(right, pos - right * w);
				planes[1] = new Plane(-right, pos + right * w);
				planes[2] = new Plane(up, pos - up * h);
				planes[3] = new Plane(-up, pos + up * h);
			}
			else
			{
				float h = HalfHeight(1f), w = h * Aspect;
				planes[0] = new Plane(Vector3.Cross(up, fwd - right * w).normalized, pos);
				planes[1] = new Plane(Vector3.Cross(fwd + right * w, up).normalized, pos);
				planes[2] = new Plane(Vector3.Cross(fwd - up * h, right).normalized, pos);
				planes[3] = new Plane(Vector3.Cross(right, fwd + up * h).normalized, pos);
			}
			planes[4] = new Plane(fwd, pos + fwd * nearClipPlane);
			planes[5] = new Plane(-fwd, pos + fwd * farClipPlane);
			return planes;
		}
	}

	public static class GeometryUtility
	{
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			return camera.FrustumPlanes();
		}

		// True unless the box lies wholly behind one of the planes.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 min = bounds.min, max = bounds.max;
			foreach (Plane p in planes)
			{
				Vector3 n = p.normal;
				Vector3 farthest = new Vector3(n.x >= 0f ? max.x : min.x, n.y >= 0f ? max.y : min.y, n.z >= 0f ? max.z : min.z);
				if (p.GetDistanceToPoint(farthest) < 0f)
					return false;
			}
			return true;
		}
	}
}
