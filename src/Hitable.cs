using UnityEngine;

/// <summary>
/// Something that takes hits: fire (CheckFire) and attacks (DamageProcess) lower HP, and at none
/// it dies once.
/// </summary>
public class Hitable : MonoBehaviour {
    public float HP = 100f;
    public bool dead;

    /// <summary>
    /// A fire hit takes as much as a mob's attack, 10.
    /// </summary>
    public virtual void Hit () {
        TakeHit (10f);
    }

    public virtual void TakeHit (float dmg) {
        if (dead)
            return;
        HP -= dmg;
        if (HP <= 0f)
            Die ();
    }

    public virtual void Die () {
        if (dead)
            return;
        dead = true;
        OnDeath ();
    }

    public virtual void OnDeath () {
    }

    public void DamageProcess (float dmg) {
        TakeHit (dmg);
    }
}
