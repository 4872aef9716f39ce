/*
 * Swaps an object's renderers for a proxy that shows a captured texture once the object is far
 * enough away or small enough on screen. Start checks for the ImposterManager singleton, then
 * Initialize registers this component there, records each renderer's layer and builds a hidden
 * proxy under the transform. UpdateImposter, called from outside, decides each time whether the
 * proxy should stand in for the meshes. It re-renders the texture when the view has moved past the
 * thresholds, when a render is forced or when the texture is invalid, and restores the meshes and
 * layers otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using App.Strings;

public class Imposter : MonoBehaviour {

	public enum ImposterLodMethod
	{
		Distance,
		ScreenSize
	}
	
	public int MaxTextureSize = 256;
	
	[HideInInspector]
	public ImposterLodMethod LodMethod = ImposterLodMethod.ScreenSize;
	public float MaxDistance = 30.0f;

	public float AngleThreshold = 2.5f;
	public float SizeTolerancePercent = 15.0f;
	public float FadeDistance = 0.25f;
	public float CaptureMargin = 0.25f;

	public float TextureScale = 1.0f;
	public int ProxyLayerIndex = 2;

	public float RefreshInterval = 1.0f;
	
	private float screenSize = 0f;
	private int currentTextureSize = 0;
	
	public bool AllowBatching = false;
	
	private ImposterProxy proxy = null;

	private Vector3 lastCameraVector = Vector3.zero;
	
	public bool RefreshOnInterval = false;
	
	private bool forceRenderPending = false;

	private List<Renderer> renderers = new List<Renderer>();
	private Dictionary<Renderer, int> originalLayers = new Dictionary<Renderer, int>();

	float lastRenderTime = 0;
	/// <summary>
	/// Random offset in [0, RefreshInterval) drawn in Initialize and added to the interval timing,
	/// so imposters created together do not all refresh on the same frame.
	/// </summary>
	float randomDelay = 0;
	
	void Start () {
		if (ImposterManager.Instance == null) {
			Debug.LogError(StringTable.GetText296());
			return;
		}

		Initialize();
	}

	public void ForceRender()
	{
		forceRenderPending = true;
	}

	public void Initialize() {
		lastCameraVector = Vector3.zero;

		randomDelay = UnityEngine.Random.Range(0.0f, RefreshInterval);
		
		// Registration is guarded so that calling Initialize again does not add this imposter
		// twice.
		if (!ImposterManager.Instance.Imposters.Contains(this)) { ImposterManager.Instance.Imposters.Add(this); }

		if (proxy != null) { GameObject.DestroyImmediate(proxy.gameObject); }

		CollectRenderers();
		CreateProxy();
		DisableProxy();
	}
	
	private void CollectRenderers()
	{
		renderers.Clear();
		
		// Renderer in this object
		if (GetComponent<Renderer>() != null) { renderers.Add(GetComponent<Renderer>()); }
		
		// Renderers in children
		foreach (var child in GetComponentsInChildren<Renderer>()) { renderers.Add(child); }
		
		// Add all if missing
		foreach (var renderer in renderers) 
		{
			// Layers are recorded only on first sight, so a later call does not overwrite an
			// original layer with one that EnableProxy set.
			if (!originalLayers.ContainsKey(renderer))
				originalLayers.Add(renderer, renderer.gameObject.layer );
		}
	}

	private void CreateProxy()
	{
		GameObject imposterObject = (GameObject)GameObject.Instantiate(ImposterManager.Instance.ProxyPrototype.gameObject, this.transform.position, this.transform.rotation);
		imposterObject.transform.SetParent(this.transform);
		// Inverting lossyScale cancels the parent's world scale on the proxy. For example, a
		// parent scale of 2 gives 0.5.
		imposterObject.transform.localScale = new Vector3(1.0f / this.transform.lossyScale.x, 1.0f / this.transform.lossyScale.y, 1.0f / this.transform.lossyScale.z);
		imposterObject.SetActive(true);

		proxy = imposterObject.GetComponent<ImposterProxy>();
		proxy.CaptureMargin = CaptureMargin;
		proxy.FadeDistance = FadeDistance;
		// Single-bit mask from the layer index. The default index 2 gives mask 4.
		proxy.CaptureLayerMask = 1 << ProxyLayerIndex;
		proxy.TextureScale = TextureScale;
		proxy.Init(renderers, (AllowBatching && ImposterManager.Instance.UseShadows));
	}
	
	private void EnableProxy()
	{
		foreach (var renderer in renderers)
		{
			renderer.enabled = false;
			renderer.gameObject.layer = ImposterManager.Instance.DefaultTextureSize;
		}
		
		proxy.gameObject.SetActive(true);
	}
	
	private void DisableProxy()
	{
		foreach (var renderer in renderers)
		{
			renderer.enabled = true;
			// TryGetValue leaves layer at 0 when the renderer was never recorded.
			int layer = 0; originalLayers.TryGetValue(renderer, out layer);
			renderer.gameObject.layer = layer;
		}
		
		proxy.gameObject.SetActive(false);
	}
	
	public void UpdateImposter()
	{
		// With UpdateEnabled off, the real meshes are restored and the cached texture is dropped.
		if (!ImposterManager.Instance.UpdateEnabled)
		{
			if (proxy.isActiveAndEnabled)
			{
				proxy.InvalidateTexture();
				DisableProxy();
			}
			
			return;
		}
		
		// Computed before the render so it can be stored as lastCameraVector, the baseline for the
		// next HasViewChanged check.
		Vector3 vectorVisualToCamera = proxy.RendererBounds.center - ImposterManager.Instance.ViewCamera.transform.position;
		bool shouldBeEnabled = ShouldUseImposter();
		bool isVisible = proxy.isVisible();
		bool vectorChanged = HasViewChanged() || forceRenderPending;
		
		if (shouldBeEnabled || forceRenderPending)
		{
			if (!proxy.isActiveAndEnabled && ImposterManager.Instance.UpdateEnabled) { EnableProxy(); }
		
			if (isVisible)
			{
				proxy.setVisibility(true);


				// Refreshes on view change, a forced render or an invalid texture. When
				// RefreshOnInterval is set, it also refreshes once the interval has passed since
				// lastRenderTime.
				if (vectorChanged || proxy.IsTextureInvalid() ||
					(((UnityEngine.Time.time + randomDelay - lastRenderTime) > RefreshInterval) && RefreshOnInterval))
				{
				 	forceRenderPending = false;
				 	UpdateTextureSize();
					proxy.Render();
					lastCameraVector = vectorVisualToCamera;
					lastRenderTime = UnityEngine.Time.time + randomDelay;
				}
			}
			else
			{
				bool isVisibleInCache = proxy.isVisibleInCache();
				proxy.setVisibility(false);
				
				// Off-screen proxies are only re-rendered in Dynamic caching mode while still in
				// the cache, and only if the manager grants update budget that frame.
				bool allowRender = isVisibleInCache && ImposterManager.Instance.CachingMode == ImposterManager.CachingBehaviour.Dynamic;
				if (allowRender)
				{
					if (vectorChanged || proxy.IsTextureInvalid())
					{
						if (ImposterManager.Instance.TryConsumeUpdateBudget(this))
						{
							forceRenderPending = false;
							UpdateTextureSize();
							proxy.Render();
							lastCameraVector = vectorVisualToCamera;
							lastRenderTime = UnityEngine.Time.time;
						}
					}
				}
				else if (ImposterManager.Instance.CachingMode == ImposterManager.CachingBehaviour.None || vectorChanged || !isVisibleInCache)
				{
					proxy.InvalidateTexture();
				}
			}
		}
		else if (proxy.isActiveAndEnabled || (!ImposterManager.Instance.UpdateEnabled && proxy.isActiveAndEnabled))
		{
			proxy.InvalidateTexture();
			DisableProxy();
			return;
		}
		
	}
	
	private bool HasViewChanged()
	{
		Vector3 vectorVisualToCamera = proxy.RendererBounds.center - ImposterManager.Instance.ViewCamera.transform.position;
		
		float degrees = Vector3.Angle(vectorVisualToCamera, lastCameraVector);
		float meters = Mathf.Abs(vectorVisualToCamera.magnitude - lastCameraVector.magnitude);
		
		// Reports a change when the angle exceeds AngleThreshold or the distance moves by more
		// than SizeTolerancePercent of the last distance. With 10 m and 15%, that is 1.5 m. While
		// lastCameraVector is zero, any nonzero distance counts as a change.
		if (degrees > AngleThreshold || meters > lastCameraVector.magnitude * (SizeTolerancePercent / 100.0f))
		{
			return true;
		}
		return false;
	}

	private bool ShouldUseImposter()
	{
		bool b1 = false;
		float dist = Vector3.Distance(ImposterManager.Instance.ViewCamera.transform.position, proxy.RendererBounds.center);
		// Angular size in degrees from the Radius extent over distance, e.g. Radius = 1 at 10 m gives
		// about 5.7 degrees.
		float degrees = proxy.Radius / dist * Mathf.Rad2Deg;
		// Converts degrees to pixels through the vertical field of view. For example, 5.7 degrees
		// × 1080 / 60 gives about 103 pixels, which is below the default MaxTextureSize of 256, so
		// the imposter is used.
		screenSize = degrees * Screen.height / ImposterManager.Instance.ViewCamera.fieldOfView;
		if (this.LodMethod == ImposterLodMethod.Distance)
		{
			 b1 = dist > MaxDistance;
		}
		else
		{
			 b1 = screenSize < MaxTextureSize;
		}
		return b1;
	}
	
	private void UpdateTextureSize()
	{
		// Rounds the pixel size up to a power of two and caps it at MaxTextureSize. For example,
		// 103 gives 128.
		int calculatedSize = Mathf.Min( (int)MaxTextureSize, NextPowerOfTwo((int)screenSize) );
		if (proxy.IsTextureInvalid() || this.currentTextureSize != calculatedSize)
		{
			proxy.AdjustTextureSize(calculatedSize);
		}
		
		currentTextureSize = calculatedSize;
	}


	/// <summary>
	/// Smears the highest set bit of n−1 into all lower bits, then adds one. For example, 200
	/// becomes 199, then 255, then 256. An exact power such as 256 stays 256, and 0 returns 0.
	/// </summary>
	private int NextPowerOfTwo(int n)
	{
		n--;
		n |= n >> 1;
		n |= n >> 2;
		n |= n >> 4;
		n |= n >> 8;
		n |= n >> 16;
		n++;
		return n;
	}
}
