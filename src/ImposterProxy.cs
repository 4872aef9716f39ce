using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;

/// <summary>
/// The stand-in mesh of an Imposter: a quad at the centre of its renderers, turned to the view
/// camera, that shows a picture of them rendered into a texture borrowed from ImposterManager's
/// pool. Made by copying ImposterManager.ProxyPrototype, which holds a MeshFilter and a renderer.
/// </summary>
public class ImposterProxy : MonoBehaviour {

	// Set by Imposter: the margin around the renderers in the picture (a share of their radius),
	// the fade distance, the layer mask the picture is taken on, and the scale of the texture size.
	public float CaptureMargin;
	public float FadeDistance;
	public int CaptureLayerMask;
	public float TextureScale = 1.0f;

	// Read by Imposter: the world bounds of the renderers and their radius.
	public Bounds RendererBounds;
	public float Radius;

	// One disabled camera takes the pictures of every proxy.
	private static Camera captureCamera;

	private List<Renderer> renderers;
	private ImposterTexture texture;
	private bool textureRendered = false;

	public void Init(List<Renderer> renderers, bool castShadows) {
		this.renderers = renderers;

		RendererBounds = renderers.Count > 0 ? renderers[0].bounds : new Bounds(transform.position, Vector3.zero);
		foreach (var renderer in renderers) { RendererBounds.Encapsulate(renderer.bounds); }
		Radius = RendererBounds.extents.magnitude;

		// A square quad wide enough for the renderers and the margin, facing along its forward axis.
		float size = Radius * (1.0f + CaptureMargin);
		Mesh quad = new Mesh();
		quad.vertices = new Vector3[] { new Vector3(-size, -size, 0), new Vector3(size, -size, 0), new Vector3(-size, size, 0), new Vector3(size, size, 0) };
		quad.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
		quad.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
		GetComponent<MeshFilter>().mesh = quad;
		transform.position = RendererBounds.center;

		GetComponent<Renderer>().shadowCastingMode = castShadows ? ShadowCastingMode.On : ShadowCastingMode.Off;
	}

	public void AdjustTextureSize(int size) {
		int scaledSize = Mathf.Max(1, (int)(size * TextureScale));
		if (texture != null && texture.Size == scaledSize) { return; }

		InvalidateTexture();
		texture = ImposterManager.Instance.AcquireTexture(this, scaledSize);
		GetComponent<Renderer>().material.mainTexture = texture.Atlas;
	}

	public void Render() {
		Camera viewCamera = ImposterManager.Instance.ViewCamera;
		Vector3 toCenter = RendererBounds.center - viewCamera.transform.position;
		float distance = toCenter.magnitude;
		float radius = Radius * (1.0f + CaptureMargin);

		transform.rotation = Quaternion.LookRotation(toCenter);

		if (captureCamera == null) {
			captureCamera = new GameObject().AddComponent<Camera>();
			captureCamera.enabled = false;
		}
		// The capture looks from the view camera at the renderers and frames just them.
		captureCamera.transform.position = viewCamera.transform.position;
		captureCamera.transform.rotation = transform.rotation;
		captureCamera.fieldOfView = 2.0f * Mathf.Atan(radius / distance) * Mathf.Rad2Deg;
		captureCamera.nearClipPlane = Mathf.Max(distance - radius, 0.01f);
		captureCamera.farClipPlane = distance + radius;
		captureCamera.cullingMask = CaptureLayerMask;
		captureCamera.targetTexture = texture.Atlas;

		// The hidden renderers are shown on the mask's layer for the capture, then put back in
		// reverse order, since a renderer may be listed twice.
		int captureLayer = 0;
		while ((CaptureLayerMask >> captureLayer) > 1) { captureLayer++; }
		int[] layers = new int[renderers.Count];
		bool[] shown = new bool[renderers.Count];
		for (int i = 0; i < renderers.Count; i++) {
			layers[i] = renderers[i].gameObject.layer;
			shown[i] = renderers[i].enabled;
			renderers[i].gameObject.layer = captureLayer;
			renderers[i].enabled = true;
		}
		captureCamera.Render();
		for (int i = renderers.Count - 1; i >= 0; i--) {
			renderers[i].gameObject.layer = layers[i];
			renderers[i].enabled = shown[i];
		}
		captureCamera.targetTexture = null;

		textureRendered = true;
	}

	// The texture goes back to the pool; the next render borrows one again.
	public void InvalidateTexture() {
		if (texture != null) {
			ImposterManager.Instance.ReleaseTexture(texture);
			texture = null;
		}
		textureRendered = false;
	}

	public bool IsTextureInvalid() {
		return texture == null || !textureRendered;
	}

	public bool isVisible() {
		return ImposterManager.Instance.IsInViewFrustum(RendererBounds);
	}

	public bool isVisibleInCache() {
		return ImposterManager.Instance.IsInCaptureFrustum(RendererBounds);
	}

	public void setVisibility(bool visible) {
		GetComponent<Renderer>().enabled = visible;
	}
}
