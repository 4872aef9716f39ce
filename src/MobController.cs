/*
 * Drives a mob that wanders around its spawn point and chases whatever attacks it, moving by
 * Rigidbody velocity. Start records the spawn point and starts a coroutine that restarts itself.
 * Every 2 to 14 seconds it picks a random point near the spawn, a new speed and a new facing, and
 * sometimes it pauses. SetTarget switches the mob to chasing. Update then turns it toward the
 * attacker, and FixedUpdate moves it forward or, when in range, damages the attacker on a
 * cooldown.
 */
using System.Collections;
using App.Strings;
using UnityEngine;

public class MobController : Hitable
{
    public enum Status
    {
        Idle = 0,
        Wandering = 1,
        Chasing = 2
    }

    private Animator animator;

    private Rigidbody rb;

    public Status CurrentStatus;

    public float WanderRadius;

    private float _idleTime;

    private float _moveTime;

    private float _moveSpeed;

    private float _walkSpeed;

    /// <summary>
    /// Set once in Start, so every wander target is an offset from the spawn point and not from
    /// wherever the mob has drifted.
    /// </summary>
    private Vector3 _fromPosition;

    private Vector3 _movePosition;

    private Vector3 _direction;

    private Quaternion _rotation;

    private Hitable _attacker;

    private void Start()
    {
        animator = GetComponent<Animator>();
        rb = GetComponent<Rigidbody>();
        _idleTime = Random.Range(1, 3);
        _fromPosition = base.transform.position;
        StartCoroutine(CoMonsterProcess());
    }

    private void Update()
    {
        if (_attacker != null)
        {
            _rotation = Quaternion.LookRotation(_attacker.transform.position - base.transform.position);
            // Turning is three times faster while chasing: with deltaTime 0.02 and _walkSpeed 1,
            // the lerp factor is 0.06 per frame instead of 0.02.
            base.transform.rotation = Quaternion.Lerp(base.transform.rotation, _rotation, Time.deltaTime * _walkSpeed * 3f);
        }
        else
        {
            base.transform.rotation = Quaternion.Lerp(base.transform.rotation, _rotation, Time.deltaTime * _walkSpeed);
        }
    }

    /// <summary>
    /// Starting at -1 lets the first attack pass the 2-second check as soon as Time.time exceeds 1.
    /// </summary>
    private float attackCoolTime = -1f;

    private void FixedUpdate()
    {
        if (dead) return;

        if (_attacker != null)
        {
            float distance = Vector3.Distance(_attacker.transform.position, base.transform.position);
            // Past 70 units, or more than 10 units of height difference, the target is dropped and
            // movement is skipped for this step.
            if (distance > 70f || Mathf.Abs(_attacker.transform.position.y - base.transform.position.y) > 10f)
            {
                _attacker = null;
                return;
            }
            if (distance < 4.2f)
            {
                animator.SetBool(StringTable.GetText260(), false);
                if (Time.time - attackCoolTime > 2f)
                {
                    rb.velocity = Vector3.zero;
                    animator.SetTrigger(StringTable.GetText269());
                    attackCoolTime = Time.time;
                    // Each hit deals 10 damage, at most once every 2 seconds.
                    _attacker.DamageProcess(10f);
                    if (_attacker == null || _attacker.HP <= 0f)
                    {
                        _moveSpeed = 0f;
                    }
                }
            }
            else
            {
                // Chasing moves at double _moveSpeed, which is 20 after SetTarget. Keeping the
                // current y velocity leaves gravity in effect.
                Vector3 vector = base.transform.forward * _moveSpeed * 2f;
                vector.y = rb.velocity.y;
                rb.velocity = vector;
                animator.SetBool(StringTable.GetText260(), true);
            }
        }
        else
        {
            Vector3 vector2 = base.transform.forward * _moveSpeed;
            vector2.y = rb.velocity.y;
            rb.velocity = vector2;
        }
    }

    private IEnumerator CoMonsterProcess()
    {
        ChangeStatus();

        // The integer overload of Random.Range excludes its maximum, so the wait is 2 to 14
        // seconds.
        yield return new WaitForSeconds((float) Random.Range(2, 15));
        // When nothing is being chased, there is roughly a 40% chance of stopping for 5 to 9
        // seconds.
        if (Random.value > 0.6f && _attacker == null)
        {
            _moveSpeed = 0;
            animator.SetBool(StringTable.GetText260(), false);
            yield return new WaitForSeconds((float) Random.Range(5, 10));
        }
        // Starts a fresh coroutine instead of looping, and this one then ends.
        StartCoroutine(CoMonsterProcess());
    }

    private void ChangeStatus()
    {
        // While chasing, the speed and rotation set by SetTarget are left untouched.
        if (_attacker != null) return;
        animator.SetBool(StringTable.GetText260(), true);
        animator.SetFloat(StringTable.GetText259(), 0);
        _moveSpeed = Random.Range(5, 10);
        _walkSpeed = Random.Range(0.7f, 1.3f);
        _movePosition = _fromPosition + MakeRandomPosition();
        _direction = (_movePosition - base.transform.position).normalized * _moveSpeed;
        _rotation = Quaternion.LookRotation(_direction);
    }

    private Vector3 MakeRandomPosition()
    {
        // The zero y offset keeps targets at spawn height, inside a square of side 2 *
        // WanderRadius.
        return new Vector3(Random.Range(0f - WanderRadius, WanderRadius), 0f, Random.Range(0f - WanderRadius, WanderRadius));
    }

    public void SetTarget(Hitable attacker)
    {
        animator.SetFloat(StringTable.GetText259(), 1);
        _moveSpeed = 10;
        animator.SetBool(StringTable.GetText260(), true);
        _attacker = attacker;
    }

    public override void OnDeath()
    {
        base.OnDeath();
        dead = true;
        Destroy(this);
        animator.SetTrigger(StringTable.GetDeathTriggerText());
    }
}
