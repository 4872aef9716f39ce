using UnityEngine;

/// <summary>
/// A target that TriggerTask children damage when the player reaches them; each Damage takes one
/// hit point, and at none the target is removed.
/// </summary>
public class Health : MonoBehaviour {
    public int HitPoints = 1;

    public void Damage () {
        HitPoints--;
        if (HitPoints <= 0) {
            Destroy (gameObject);
        }
    }
}
