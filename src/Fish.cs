/*
 * Wanders a fish around its spawn point. A repeating coroutine picks a random target, speed and
 * turn rate, and stores them in shared fields. Update eases the rotation toward that target and
 * keeps the height near the ground below, while FixedUpdate moves the fish forward. While hit is
 * true, both kinds of movement stop.
 */
using UnityEngine;
using System.Collections;

public class Fish : MonoBehaviour {
    Animation anim;
    public float wanderRadius;
    public float HoverHeight = 2f;
    Vector3 spawnedPos;
    Rigidbody rb;
    public AudioClip SwimSound;
    public AudioClip SplashSound;
    AnimationClip clip;
    bool hit;
    float speed;
    float turnSpeed;
    Vector3 ornek;
    Quaternion rotationOrnek;

    RaycastHit hit2;

    void Start ()
    {
        anim = GetComponent<Animation>();
        clip = anim.GetClip("90_idle");
        spawnedPos = transform.position;
        // StartCoroutine runs changeDir at once, so speed and the target rotation are set before
        // the first Update.
        StartCoroutine(changeDirNow());
        rb = GetComponent<Rigidbody>();
	}
	
	void Update ()
    {
        if (hit)
            return;

        transform.rotation = Quaternion.Lerp(transform.rotation,rotationOrnek , Time.deltaTime * turnSpeed);

        if (Physics.Raycast(transform.position, Vector3.down, out hit2, 10, terrainLayer))
        {
            Vector3 targetPos = transform.position;
            // Each frame closes part of the gap to one unit above the hit point; at 60 fps this is
            // about 3% per frame.
            targetPos.y = Mathf.Lerp(targetPos.y, hit2.point.y + 1, Time.deltaTime * 2);
            transform.position = targetPos;
        }
    }

    void FixedUpdate()
    {
        if (!hit)
        {
            transform.position += transform.forward * speed * Time.deltaTime;
        }
    }

    int terrainLayer = -769;

    IEnumerator changeDirNow()
    {
        changeDir();
        // The integer overload excludes the maximum, so the wait is 2 to 14 whole seconds.
        yield return new WaitForSeconds(Random.Range(2, 15));
        StartCoroutine(changeDirNow());
    }

    float staySecs = -1;

    void changeDir()
    {
        // Integer overload, so the speed is 5 to 9.
        speed = Random.Range(5, 10);
        turnSpeed = Random.Range(.7f, 1.3f);
        ornek = spawnedPos + getRandomPos();
        Vector3 look = ((ornek) - transform.position).normalized * speed;
        rotationOrnek = Quaternion.LookRotation(look);
    }

    Vector3 getRandomPos()
    {
        return new Vector3(Random.Range(-wanderRadius, wanderRadius), 0, Random.Range(-wanderRadius, wanderRadius));
    }
}
