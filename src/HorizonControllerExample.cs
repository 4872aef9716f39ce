/*
 * Lets a user tune shader settings across a set of materials at runtime, and toggle an overlay and
 * a marker object. Start reads working values from one source material and snapshots them as the
 * baseline. Each Adjust method then moves one value by a per-frame step, clamps it where needed
 * and writes it to every material that has the matching property. Update drives these methods from
 * the keyboard and shows or hides the marker depending on whether the values still match the
 * baseline. Reset and OnDisable put the baseline back onto every material.
 */
using UnityEngine;
using App.Strings;

public class HorizonControllerExample : MonoBehaviour {
    public GameObject HorizonOverlay;
    public GameObject ActiveIndicator;
    public GameObject InactiveIndicator;
    /// <summary>
    /// Every material here receives the writes, but only the entry at MaterialIndex is read as the
    /// source of starting values.
    /// </summary>
    public Material[] Materials;
    public int MaterialIndex;
    /// <summary>
    /// Receives only the glow and blend values, alongside the Materials array.
    /// </summary>
    public Material LinkedMaterial;
    public GameObject MarkerObject;
    [Range(0.5f, 1.5f)] public float MoveScale = 1.0f;
    public float MaxOpacity = 200.0f;
    /// <summary>
    /// Has no initializer, so on a fresh component it starts at 0 and the primary adjustments add
    /// nothing until it is set. The Range attribute limits only the Inspector slider.
    /// </summary>
    [Range(500.0f, 1500.0f)] public float MoveSpeed;
    [Range(100.0f, 500.0f)] public float OpacityStep = 300.0f;
    public bool KeyboardEnabled = false;

    /// <summary>
    /// Working copies of the material values. The Adjust methods change these and then push them to
    /// the materials, so they are the source of truth between frames.
    /// </summary>
    private Vector4 primaryVector;
    private Vector4 secondaryVector1;
    private Vector4 secondaryVector2;
    private Vector4 secondaryVector3;
    private Vector4 secondaryVector4;
    private float opacity;
    private float metallic;
    private float smoothness;
    private float glow;
    private float blend;
    private float blendOffset;
    /// <summary>
    /// Baseline captured once at the end of Start. Reset copies these back, and the marker checks
    /// compare against them.
    /// </summary>
    private Vector4 initialPrimaryVector;
    private Vector4 initialSecondaryVector1;
    private Vector4 initialSecondaryVector2;
    private Vector4 initialSecondaryVector3;
    private Vector4 initialSecondaryVector4;
    private float initialOpacity;
    private float initialMetallic;
    private float initialSmoothness;
    private float initialGlow;
    private float initialBlend;
    private float initialBlendOffset;
    /// <summary>
    /// Refreshed every frame from LeftShift while keyboard input is enabled. It switches
    /// A/D/W/S/X/Y/E/Q from the primary and opacity controls to the secondary and
    /// metallic/smoothness controls.
    /// </summary>
    private bool shiftHeld = false;

    void Start() {
        // Properties the source lacks keep their default of zero, and that zero becomes part of
        // the baseline below.
        Material source = Materials[MaterialIndex];
        if (source.HasProperty(StringTable.GetText284())) primaryVector = source.GetVector(StringTable.GetText284());
        if (source.HasProperty(StringTable.GetText285())) secondaryVector1 = source.GetVector(StringTable.GetText285());
        if (source.HasProperty(StringTable.GetText286())) secondaryVector2 = source.GetVector(StringTable.GetText286());
        if (source.HasProperty(StringTable.GetText287())) secondaryVector3 = source.GetVector(StringTable.GetText287());
        if (source.HasProperty(StringTable.GetText288())) secondaryVector4 = source.GetVector(StringTable.GetText288());
        if (source.HasProperty(StringTable.GetText289())) metallic = source.GetFloat(StringTable.GetText289());
        if (source.HasProperty(StringTable.GetText290())) smoothness = source.GetFloat(StringTable.GetText290());
        if (source.HasProperty(StringTable.GetText291())) glow = source.GetFloat(StringTable.GetText291());
        if (source.HasProperty(StringTable.GetText292())) blend = source.GetFloat(StringTable.GetText292());
        if (source.HasProperty(StringTable.GetText293())) blendOffset = source.GetFloat(StringTable.GetText293());
        // Opacity comes from the first material in array order that has the property, not from the
        // source material. If no material has it, opacity stays 0.
        for (int i = 0; i < Materials.Length; i++) {
            if (Materials[i].HasProperty(StringTable.GetText294())) {
                opacity = Materials[i].GetFloat(StringTable.GetText294());
                break;
            }
        }
        // Pushes the source's glow and blend to the linked material so that it matches the
        // Materials array before any adjustment.
        if (LinkedMaterial.HasProperty(StringTable.GetText291())) LinkedMaterial.SetFloat(StringTable.GetText291(), glow);
        if (LinkedMaterial.HasProperty(StringTable.GetText292())) LinkedMaterial.SetFloat(StringTable.GetText292(), blend);
        // The snapshot must follow all the reads above. Otherwise Reset and the marker comparisons
        // would use zeros instead of the material's real starting values.
        initialPrimaryVector = primaryVector;
        initialSecondaryVector1 = secondaryVector1;
        initialSecondaryVector2 = secondaryVector2;
        initialSecondaryVector3 = secondaryVector3;
        initialSecondaryVector4 = secondaryVector4;
        initialOpacity = opacity;
        initialMetallic = metallic;
        initialSmoothness = smoothness;
        initialGlow = glow;
        initialBlend = blend;
        initialBlendOffset = blendOffset;
    }

    void OnDisable() {
        // RestoreOverlay runs before Reset, so it compares the values as they were when the
        // component was disabled. The marker comes back only if the primary vector and the first
        // secondary vector were still at their baseline.
        RestoreOverlay();
        Reset();
    }

    public void RestoreOverlay() {
        if (HorizonOverlay != null) {
            HorizonOverlay.SetActive(true);
        }
        // This checks only the primary vector and the first secondary vector, and not opacity as
        // Update does. Unity's Vector4 == treats vectors within a tiny distance as equal.
        if (MarkerObject != null && primaryVector == initialPrimaryVector && secondaryVector1 == initialSecondaryVector1) {
            MarkerObject.SetActive(true);
        }
    }

    public void HideOverlay() {
        if (HorizonOverlay != null) {
            HorizonOverlay.SetActive(false);
        }
        if (MarkerObject != null) {
            MarkerObject.SetActive(false);
        }
    }

    /// <summary>
    /// Marker visibility is worked out first, from the previous frame's values. Any change made by
    /// keys this frame shows up in the marker on the next frame.
    /// </summary>
    void Update() {
        // Opacity is compared as an exact float. Nudging it away and back by key usually leaves a
        // small residue, which keeps the marker hidden until Reset.
        if (primaryVector != initialPrimaryVector || secondaryVector1 != initialSecondaryVector1 || opacity != initialOpacity) {
            MarkerObject.SetActive(false);
        } else if (HorizonOverlay.activeInHierarchy) {
            MarkerObject.SetActive(true);
        }
        if (KeyboardEnabled) {
            // The else-if means a press and a release of H in the same frame run only HideOverlay.
            if (Input.GetKeyDown(KeyCode.H)) {
                HideOverlay();
            } else if (Input.GetKeyUp(KeyCode.H)) {
                RestoreOverlay();
            }
            if (Input.GetKey(KeyCode.LeftShift)) {
                shiftHeld = true;
            } else {
                shiftHeld = false;
            }
            // GetKey repeats every frame while R is held. Reset runs before the adjustment keys,
            // so other keys held in the same frame still move values away from the baseline.
            if (Input.GetKey(KeyCode.R)) {
                Reset();
            }
            // All the adjustments below use GetKey, so they repeat each frame. The Time.deltaTime
            // factor inside each Adjust method makes their rates per second.
            if (!shiftHeld) {
                if (Input.GetKey(KeyCode.A)) { AdjustPrimaryZ(1.0f); }
                if (Input.GetKey(KeyCode.D)) { AdjustPrimaryZ(-1.0f); }
                if (Input.GetKey(KeyCode.W)) { AdjustPrimaryW(1.0f); }
                if (Input.GetKey(KeyCode.S)) { AdjustPrimaryW(-1.0f); }
                if (Input.GetKey(KeyCode.X)) { AdjustPrimaryX(1.0f); }
                if (Input.GetKey(KeyCode.Y)) { AdjustPrimaryX(-1.0f); }
                if (Input.GetKey(KeyCode.E)) { AdjustOpacity(1.0f); }
                if (Input.GetKey(KeyCode.Q)) { AdjustOpacity(-1.0f); }
            } else {
                if (Input.GetKey(KeyCode.A)) { AdjustSecondaryZ(1.0f); }
                if (Input.GetKey(KeyCode.D)) { AdjustSecondaryZ(-1.0f); }
                if (Input.GetKey(KeyCode.W)) { AdjustSecondaryW(1.0f); }
                if (Input.GetKey(KeyCode.S)) { AdjustSecondaryW(-1.0f); }
                // In this mode X lowers and Y raises the secondary scale, the reverse of X and Y
                // on the primary scale.
                if (Input.GetKey(KeyCode.X)) { AdjustSecondaryX(-1.0f); }
                if (Input.GetKey(KeyCode.Y)) { AdjustSecondaryX(1.0f); }
                if (Input.GetKey(KeyCode.E)) { AdjustMetallicSmoothness(1.0f); }
                if (Input.GetKey(KeyCode.Q)) { AdjustMetallicSmoothness(-1.0f); }
            }
            if (Input.GetKey(KeyCode.Alpha1)) { AdjustGlow(-1.0f); }
            if (Input.GetKey(KeyCode.Alpha2)) { AdjustGlow(1.0f); }
            if (Input.GetKey(KeyCode.Alpha3)) { AdjustBlend(-1.0f); }
            if (Input.GetKey(KeyCode.Alpha4)) { AdjustBlend(1.0f); }
        }
    }

    /// <summary>
    /// The step is deltaTime × MoveSpeed. With MoveSpeed 1000 at 60 fps, z moves about 16.7 per
    /// frame, or 1000 per second. There is no clamp.
    /// </summary>
    public void AdjustPrimaryZ(float direction) {
        float value = primaryVector.z;
        value += Time.deltaTime * MoveSpeed * direction;
        primaryVector = new Vector4(primaryVector.x, primaryVector.y, value, primaryVector.w);
        ApplyPrimary(primaryVector);
    }

    public void AdjustPrimaryW(float direction) {
        float value = primaryVector.w;
        value += Time.deltaTime * MoveSpeed * direction;
        primaryVector = new Vector4(primaryVector.x, primaryVector.y, primaryVector.z, value);
        ApplyPrimary(primaryVector);
    }

    /// <summary>
    /// The step is 12× the z/w rate. With MoveSpeed 1000 and deltaTime 0.016 that is 192 per frame,
    /// clamped to 5000–30000. The new vector copies the value into x and y and zeroes z and w, so
    /// changing the scale discards any z/w offset.
    /// </summary>
    public void AdjustPrimaryX(float direction) {
        float value = primaryVector.x;
        value += Time.deltaTime * MoveSpeed * 12.0f * direction;
        value = Mathf.Clamp(value, 5000.0f, 30000.0f);
        primaryVector = new Vector4(value, value, 0.0f, 0.0f);
        ApplyPrimary(primaryVector);
    }

    /// <summary>
    /// Writes the same vector to every material that has the primary property, and skips the others
    /// without error.
    /// </summary>
    void ApplyPrimary(Vector4 vector) {
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText284())) {
                material.SetVector(StringTable.GetText284(), vector);
            }
        }
    }

    /// <summary>
    /// The step is proportional to each vector's own x. With MoveScale 1, deltaTime 0.02 and x =
    /// 200, z moves 0.02 × 0.1 × 200 = 0.4. A vector with x = 0 never moves.
    /// </summary>
    public void AdjustSecondaryZ(float direction) {
        float value1 = secondaryVector1.z;
        value1 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector1.x * direction;
        float value2 = secondaryVector2.z;
        value2 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector2.x * direction;
        float value3 = secondaryVector3.z;
        value3 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector3.x * direction;
        float value4 = secondaryVector4.z;
        value4 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector4.x * direction;
        secondaryVector1 = new Vector4(secondaryVector1.x, secondaryVector1.y, value1, secondaryVector1.w);
        secondaryVector2 = new Vector4(secondaryVector2.x, secondaryVector2.y, value2, secondaryVector2.w);
        secondaryVector3 = new Vector4(secondaryVector3.x, secondaryVector3.y, value3, secondaryVector3.w);
        secondaryVector4 = new Vector4(secondaryVector4.x, secondaryVector4.y, value4, secondaryVector4.w);
        ApplySecondary(secondaryVector1, secondaryVector2, secondaryVector3, secondaryVector4);
    }

    /// <summary>
    /// Uses the same x-proportional step as AdjustSecondaryZ, applied to w instead of z.
    /// </summary>
    public void AdjustSecondaryW(float direction) {
        float value1 = secondaryVector1.w;
        value1 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector1.x * direction;
        float value2 = secondaryVector2.w;
        value2 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector2.x * direction;
        float value3 = secondaryVector3.w;
        value3 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector3.x * direction;
        float value4 = secondaryVector4.w;
        value4 += Time.deltaTime * (MoveScale * 0.1f) * secondaryVector4.x * direction;
        secondaryVector1 = new Vector4(secondaryVector1.x, secondaryVector1.y, secondaryVector1.z, value1);
        secondaryVector2 = new Vector4(secondaryVector2.x, secondaryVector2.y, secondaryVector2.z, value2);
        secondaryVector3 = new Vector4(secondaryVector3.x, secondaryVector3.y, secondaryVector3.z, value3);
        secondaryVector4 = new Vector4(secondaryVector4.x, secondaryVector4.y, secondaryVector4.z, value4);
        ApplySecondary(secondaryVector1, secondaryVector2, secondaryVector3, secondaryVector4);
    }

    /// <summary>
    /// The rate uses the square of the baseline x, not the current x, so the speed stays fixed as x
    /// changes. With MoveScale 1, deltaTime 0.02, initial x 10 and factor 6, the step is 0.02 × 0.1
    /// × 6 × 100 = 1.2, and x is clamped to 5–20, half to double its baseline. The factors 6, 6, 3
    /// and 0.8 give each vector its own rate.
    /// </summary>
    public void AdjustSecondaryX(float direction) {
        float value1 = secondaryVector1.x;
        value1 += Time.deltaTime * MoveScale * 0.1f * 6.0f * initialSecondaryVector1.x * initialSecondaryVector1.x * direction;
        value1 = Mathf.Clamp(value1, initialSecondaryVector1.x / 2.0f, initialSecondaryVector1.x * 2.0f);
        float value2 = secondaryVector2.x;
        value2 += Time.deltaTime * MoveScale * 0.1f * 6.0f * initialSecondaryVector2.x * initialSecondaryVector2.x * direction;
        value2 = Mathf.Clamp(value2, initialSecondaryVector2.x / 2.0f, initialSecondaryVector2.x * 2.0f);
        float value3 = secondaryVector3.x;
        value3 += Time.deltaTime * MoveScale * 0.1f * 3.0f * initialSecondaryVector3.x * initialSecondaryVector3.x * direction;
        value3 = Mathf.Clamp(value3, initialSecondaryVector3.x / 2.0f, initialSecondaryVector3.x * 2.0f);
        float value4 = secondaryVector4.x;
        value4 += Time.deltaTime * MoveScale * 0.1f * 0.8f * initialSecondaryVector4.x * initialSecondaryVector4.x * direction;
        value4 = Mathf.Clamp(value4, initialSecondaryVector4.x / 2.0f, initialSecondaryVector4.x * 2.0f);
        // As on the primary side, x is copied into y and z and w are zeroed.
        secondaryVector1 = new Vector4(value1, value1, 0.0f, 0.0f);
        secondaryVector2 = new Vector4(value2, value2, 0.0f, 0.0f);
        secondaryVector3 = new Vector4(value3, value3, 0.0f, 0.0f);
        secondaryVector4 = new Vector4(value4, value4, 0.0f, 0.0f);
        ApplySecondary(secondaryVector1, secondaryVector2, secondaryVector3, secondaryVector4);
        // A scale change also clears the primary vector's z and w, so both sets of offsets restart
        // from zero together.
        ResetPrimaryOffset();
    }

    /// <summary>
    /// Each vector goes only to materials that have its own property. A material may take some of
    /// the four and not others.
    /// </summary>
    void ApplySecondary(Vector4 vector1, Vector4 vector2, Vector4 vector3, Vector4 vector4) {
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText285())) {
                material.SetVector(StringTable.GetText285(), vector1);
            }
            if (material.HasProperty(StringTable.GetText286())) {
                material.SetVector(StringTable.GetText286(), vector2);
            }
            if (material.HasProperty(StringTable.GetText287())) {
                material.SetVector(StringTable.GetText287(), vector3);
            }
            if (material.HasProperty(StringTable.GetText288())) {
                material.SetVector(StringTable.GetText288(), vector4);
            }
        }
    }

    /// <summary>
    /// Keeps the primary x and y and zeroes only z and w. It updates both the working copy and the
    /// materials.
    /// </summary>
    void ResetPrimaryOffset() {
        primaryVector = new Vector4(primaryVector.x, primaryVector.y, 0.0f, 0.0f);
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText284())) {
                material.SetVector(StringTable.GetText284(), primaryVector);
            }
        }
    }

    /// <summary>
    /// With OpacityStep 300 and deltaTime 0.02, opacity moves 6 per frame and is clamped to
    /// 0–MaxOpacity (default 200).
    /// </summary>
    public void AdjustOpacity(float direction) {
        opacity += Time.deltaTime * OpacityStep * direction;
        opacity = Mathf.Clamp(opacity, 0.0f, MaxOpacity);
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText294())) {
                material.SetFloat(StringTable.GetText294(), opacity);
            }
        }
        // After the clamp, opacity can't be negative, so exactly one of these two branches runs.
        // The active indicator shows for any positive value, and the inactive one only at exactly
        // 0.
        if (opacity > 0.0f) {
            ActiveIndicator.SetActive(true);
            InactiveIndicator.SetActive(false);
        }
        if (opacity == 0.0f) {
            ActiveIndicator.SetActive(false);
            InactiveIndicator.SetActive(true);
        }
    }

    public void AdjustMetallicSmoothness(float direction) {
        // Metallic and smoothness move together at 0.9 per second.
        metallic += Time.deltaTime * 0.9f * direction;
        metallic = Mathf.Clamp(metallic, 0.0f, 1.0f);
        smoothness += Time.deltaTime * 0.9f * direction;
        // Smoothness is capped at its baseline, so it can only fall and then rise back to its
        // starting value. If the baseline is 0, it stays at 0.
        smoothness = Mathf.Clamp(smoothness, 0.0f, initialSmoothness);
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText289())) {
                material.SetFloat(StringTable.GetText289(), metallic);
            }
            if (material.HasProperty(StringTable.GetText290())) {
                material.SetFloat(StringTable.GetText290(), smoothness);
            }
        }
    }

    public void AdjustGlow(float direction) {
        // Changes at 0.25 per second, so crossing the full 0–1 range takes four seconds of holding
        // a key.
        glow += Time.deltaTime * 0.25f * direction;
        glow = Mathf.Clamp(glow, 0.0f, 1.0f);
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText291())) {
                material.SetFloat(StringTable.GetText291(), glow);
            }
        }
        if (LinkedMaterial.HasProperty(StringTable.GetText291())) {
            LinkedMaterial.SetFloat(StringTable.GetText291(), glow);
        }
    }

    public void AdjustBlend(float direction) {
        // Changes at 0.2 per second, so crossing the full 0–1 range takes five seconds.
        blend += Time.deltaTime * 0.2f * direction;
        blend = Mathf.Clamp(blend, 0.0f, 1.0f);
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText292())) {
                material.SetFloat(StringTable.GetText292(), blend);
            }
            // The offset property is derived from blend rather than from a stored field: blend 0
            // gives 0.25, 0.5 gives 0.125, and 1 gives 0.
            if (material.HasProperty(StringTable.GetText293())) {
                material.SetFloat(StringTable.GetText293(), 0.25f - blend * 0.25f);
            }
        }
        if (LinkedMaterial.HasProperty(StringTable.GetText292())) {
            LinkedMaterial.SetFloat(StringTable.GetText292(), blend);
        }
    }

    /// <summary>
    /// Shows the active indicator whatever the restored opacity is, even when the baseline opacity
    /// is 0.
    /// </summary>
    public void Reset() {
        if (ActiveIndicator != null) {
            ActiveIndicator.SetActive(true);
        }
        if (InactiveIndicator != null) {
            InactiveIndicator.SetActive(false);
        }
        primaryVector = initialPrimaryVector;
        secondaryVector1 = initialSecondaryVector1;
        secondaryVector2 = initialSecondaryVector2;
        secondaryVector3 = initialSecondaryVector3;
        secondaryVector4 = initialSecondaryVector4;
        opacity = initialOpacity;
        metallic = initialMetallic;
        smoothness = initialSmoothness;
        glow = initialGlow;
        blend = initialBlend;
        // The restored blendOffset field isn't the value written to materials. The loop below
        // writes the offset property from blend instead.
        blendOffset = initialBlendOffset;
        // Every baseline value goes back to every material that has the matching property,
        // including materials that were never the source.
        foreach (Material material in Materials) {
            if (material.HasProperty(StringTable.GetText284())) {
                material.SetVector(StringTable.GetText284(), primaryVector);
            }
            if (material.HasProperty(StringTable.GetText285())) {
                material.SetVector(StringTable.GetText285(), secondaryVector1);
            }
            if (material.HasProperty(StringTable.GetText286())) {
                material.SetVector(StringTable.GetText286(), secondaryVector2);
            }
            if (material.HasProperty(StringTable.GetText287())) {
                material.SetVector(StringTable.GetText287(), secondaryVector3);
            }
            if (material.HasProperty(StringTable.GetText288())) {
                material.SetVector(StringTable.GetText288(), secondaryVector4);
            }
            if (material.HasProperty(StringTable.GetText294())) {
                material.SetFloat(StringTable.GetText294(), opacity);
            }
            if (material.HasProperty(StringTable.GetText289())) {
                material.SetFloat(StringTable.GetText289(), metallic);
            }
            if (material.HasProperty(StringTable.GetText290())) {
                material.SetFloat(StringTable.GetText290(), smoothness);
            }
            if (material.HasProperty(StringTable.GetText291())) {
                material.SetFloat(StringTable.GetText291(), glow);
            }
            if (material.HasProperty(StringTable.GetText292())) {
                material.SetFloat(StringTable.GetText292(), blend);
            }
            // Uses the same formula as AdjustBlend, so after Reset the offset follows the restored
            // blend and not the source material's original offset.
            if (material.HasProperty(StringTable.GetText293())) {
                material.SetFloat(StringTable.GetText293(), 0.25f - blend * 0.25f);
            }
        }
        // Only glow and blend are restored on the linked material, since those are the only values
        // it is ever given.
        if (LinkedMaterial.HasProperty(StringTable.GetText291())) {
            LinkedMaterial.SetFloat(StringTable.GetText291(), glow);
        }
        if (LinkedMaterial.HasProperty(StringTable.GetText292())) {
            LinkedMaterial.SetFloat(StringTable.GetText292(), blend);
        }
    }

    /// <summary>
    /// Parameterless wrappers for the Adjust methods. Each call applies one step sized by the
    /// current Time.deltaTime, the same as one frame of holding the matching key.
    /// </summary>
    public void IncrementPrimaryZ() { AdjustPrimaryZ(1.0f); }
    public void DecrementPrimaryZ() { AdjustPrimaryZ(-1.0f); }
    public void IncrementPrimaryW() { AdjustPrimaryW(1.0f); }
    public void DecrementPrimaryW() { AdjustPrimaryW(-1.0f); }
    public void IncrementPrimaryX() { AdjustPrimaryX(1.0f); }
    public void DecrementPrimaryX() { AdjustPrimaryX(-1.0f); }
    public void IncrementSecondaryZ() { AdjustSecondaryZ(1.0f); }
    public void DecrementSecondaryZ() { AdjustSecondaryZ(-1.0f); }
    public void IncrementSecondaryW() { AdjustSecondaryW(1.0f); }
    public void DecrementSecondaryW() { AdjustSecondaryW(-1.0f); }
    public void IncrementSecondaryX() { AdjustSecondaryX(1.0f); }
    public void DecrementSecondaryX() { AdjustSecondaryX(-1.0f); }
    public void IncrementOpacity() { AdjustOpacity(1.0f); }
    public void DecrementOpacity() { AdjustOpacity(-1.0f); }
    public void IncrementMetallicSmoothness() { AdjustMetallicSmoothness(1.0f); }
    public void DecrementMetallicSmoothness() { AdjustMetallicSmoothness(-1.0f); }
    public void IncrementGlow() { AdjustGlow(1.0f); }
    public void DecrementGlow() { AdjustGlow(-1.0f); }
    public void IncrementBlend() { AdjustBlend(1.0f); }
    public void DecrementBlend() { AdjustBlend(-1.0f); }
}
