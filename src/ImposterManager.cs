/*
 * Drives imposter updates and pools their render textures. Each LateUpdate recomputes frustum
 * planes for the view camera and a hidden capture camera, then calls UpdateImposter on every
 * registered imposter, which can use IsInViewFrustum, IsInCaptureFrustum and
 * TryConsumeUpdateBudget against that frame's state. AcquireTexture reuses a pooled texture of the
 * same size or creates one and adds its estimated megabytes to TotalTextureSize. ReleaseTexture
 * returns a texture to the pool, and ClearPooledTextures destroys pooled textures and subtracts
 * their size. The frustum tests read planes set in LateUpdate, so they have none to test before
 * the first LateUpdate that finds a view camera.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Strings;

public class ImposterManager : MonoBehaviour {

	public static ImposterManager Instance;

	public bool UpdateEnabled = true;
	public int DefaultTextureSize = 30;
	public bool AutoFindMainCamera = true;
	public int AntiAliasingLevel = 2;
	public float CaptureFovScale = 2; //Gives the capture camera a bigger fov than the main camera, since the imposters get cut off on the edges
	/// <summary>
	/// Per-frame count of successful TryConsumeUpdateBudget calls.
	/// </summary>
	public int MaxVisibleImposters = 5;
	public Camera ViewCamera;
	public List<ImposterTexture> AllTextures_Details = new List<ImposterTexture>(); // every render texture that has been created
	public List<ImposterTexture> PooledTextures = new List<ImposterTexture>(); //released render textures, kept for reuse until the pool is cleared
	/// <summary>
	/// Scratch list for entries found null during the LateUpdate loop; they are removed after the
	/// loop because removing from Imposters inside the foreach would throw.
	/// </summary>
	private List<Imposter> DestroyedNull = new List<Imposter>();
    public float TotalTextureSize;
    public bool UseShadows;
    public Light ShadowLight;
    public CachingBehaviour CachingMode;
    public List<Imposter> Imposters;
    public ImposterProxy ProxyPrototype;
    public Camera OverviewCamera;
    public enum CachingBehaviour { None = 0, Static = 1, Dynamic = 2 }

    private Plane[] viewPlanes;
    private Plane[] capturePlanes;
    private Camera captureCamera;
    private int updatesThisFrame;
    private Camera lastViewCamera;

    private void Awake() {
        Instance = this;
        if (AutoFindMainCamera) {
            ViewCamera = Camera.main;
        }
        lastViewCamera = ViewCamera;
    }

    private void Start() {
        CreateCaptureCamera();
    }

    public void UpdateAllImposters() {
        // A batch size of int.MaxValue forces every imposter in a single frame.
        StartBatchedUpdate(int.MaxValue);
    }

    public void StartBatchedUpdate(int batchSize) {
        StartCoroutine(BatchedUpdate(batchSize));
    }

    /// <summary>
    /// Forces batchSize imposters, then waits for end of frame; with 12 imposters and batchSize 5
    /// it renders 5, 5, then 2 over three frames. Imposters.Count is rechecked on every pass, so
    /// the loop follows list changes made between frames.
    /// </summary>
    private IEnumerator BatchedUpdate(int batchSize) {
        int index = 0;
        while (index < Imposters.Count) {
            int count = 0;
            while (count < batchSize && index < Imposters.Count) {
                Imposters[index].ForceRender();
                count++;
                index++;
            }
            yield return new WaitForEndOfFrame();
        }
        yield return null;
    }

    private void CreateCaptureCamera() {
        // With no view camera nothing is built; LateUpdate calls this again once a view camera
        // appears, since it will differ from lastViewCamera.
        if (ViewCamera == null) {
            return;
        }
        // Only one capture camera exists at a time; a previous one is destroyed before its
        // replacement is made.
        if (captureCamera != null) {
            Destroy(captureCamera.gameObject);
        }
        GameObject cameraObject = new GameObject(StringTable.GetText297());
        captureCamera = cameraObject.AddComponent<Camera>();
        captureCamera.orthographic = Instance.ViewCamera.orthographic;
        captureCamera.orthographicSize = Instance.ViewCamera.orthographicSize;
        captureCamera.fieldOfView = Instance.ViewCamera.fieldOfView * CaptureFovScale;
        captureCamera.nearClipPlane = Instance.ViewCamera.nearClipPlane;
        captureCamera.farClipPlane = Instance.ViewCamera.farClipPlane;
        captureCamera.transform.position = Instance.ViewCamera.transform.position;
        captureCamera.transform.rotation = Instance.ViewCamera.transform.rotation;
        // A disabled camera does not render by itself each frame.
        captureCamera.enabled = false;
        // SetParent keeps the copied world pose by default, and the capture camera then follows
        // the view camera.
        cameraObject.transform.SetParent(Instance.ViewCamera.transform);
    }

    private void LateUpdate() {
        if (AutoFindMainCamera) {
            ViewCamera = Camera.main;
        }
        if (ViewCamera == null) {
            return;
        }
        if (lastViewCamera != ViewCamera) {
            lastViewCamera = ViewCamera;
            CreateCaptureCamera();
        }
        // The update budget restarts at zero every frame.
        updatesThisFrame = 0;
        viewPlanes = GeometryUtility.CalculateFrustumPlanes(Instance.ViewCamera);
        capturePlanes = GeometryUtility.CalculateFrustumPlanes(captureCamera);
        // ANDing with its own value means that once UseShadows turns false here it stays false.
        UseShadows = UseShadows && ShadowLight != null && ShadowLight.enabled && ShadowLight.type == LightType.Directional && ShadowLight.shadows != LightShadows.None;
        foreach (Imposter imposter in Imposters) {
            if (imposter != null) {
                imposter.UpdateImposter();
            } else {
                // Destroyed Unity objects compare equal to null, so destroyed imposters land here.
                DestroyedNull.Add(imposter);
            }
        }
        if (DestroyedNull.Count > 0) {
            for (int i = 0; i < DestroyedNull.Count; i++) {
                Imposters.Remove(DestroyedNull[i]);
            }
            DestroyedNull.Clear();
        }
    }

    public bool IsInViewFrustum(Bounds bounds) {
        return GeometryUtility.TestPlanesAABB(viewPlanes, bounds);
    }

    public bool IsInCaptureFrustum(Bounds bounds) {
        return GeometryUtility.TestPlanesAABB(capturePlanes, bounds);
    }

    public ImposterTexture AcquireTexture(ImposterProxy proxy, int size) {
        // The first pooled texture with an exactly equal size wins; no other size is ever reused.
        for (int i = 0; i < PooledTextures.Count; i++) {
            ImposterTexture pooled = PooledTextures[i];
            if (pooled.Size == size) {
                PooledTextures.Remove(pooled);
                pooled.Proxy = proxy;
                return pooled;
            }
        }
        // Square texture with a 16-bit depth buffer.
        RenderTexture renderTexture = new RenderTexture(size, size, 16);
        renderTexture.antiAliasing = AntiAliasingLevel;
        ImposterTexture texture = new ImposterTexture();
        texture.Proxy = proxy;
        texture.Size = size;
        texture.CaptureHeight = texture.Samples = Time.frameCount;
        texture.Atlas = renderTexture;
        AllTextures_Details.Add(texture);
        // TotalTextureSize grows here and shrinks only in ClearPooledTextures, so pooled textures
        // still count toward it.
        TotalTextureSize += texture.EstimateMemoryMegabytes();
        return texture;
    }

    public void ReleaseTexture(ImposterTexture texture) {
        // A texture without an atlas is logged and not pooled.
        if (texture.Atlas == null) {
            Debug.LogError(StringTable.GetText298());
            return;
        }
        PooledTextures.Add(texture);
    }

    public void ClearPooledTextures() {
        foreach (ImposterTexture texture in PooledTextures) {
            AllTextures_Details.Remove(texture);
            TotalTextureSize -= texture.EstimateMemoryMegabytes();
            Destroy(texture.Atlas);
        }
        PooledTextures.Clear();
    }

    public bool TryConsumeUpdateBudget(Imposter imposter) {
        // The post-increment compares the old count, so with MaxVisibleImposters at 5 the first
        // five calls in a frame return true and the sixth returns false.
        if (updatesThisFrame++ < MaxVisibleImposters) {
            return true;
        }
        return false;
    }
}
