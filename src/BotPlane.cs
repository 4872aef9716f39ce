/*
 * Flies a plane forward at a speed drawn once between minSpeed and maxSpeed, steering toward a
 * target point. With waypoints set, the target steps through them in a loop starting from the
 * nearest one; otherwise it is re-picked at random around the start point every few seconds. If a
 * prefab is set, a copy is placed 10 units below the plane every 5 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BotPlane : LevelTask
{
    float speed;
    Vector3 target;
    Vector3 origin;
    public Waypoints waypoints;
    public GameObject prefab;
    int currentWaypoint;
    float waypointDelay;
    float roll;
    Vector3 turnVelocity;

    public float minSpeed = 40f;
    public float maxSpeed = 75f;

    public override void Start()
    {
        speed = Random.Range(minSpeed, maxSpeed);
        origin = transform.position;
        if (waypoints)
        {
            float closestDistance = int.MaxValue;
            for (int i = 0; i < waypoints.Points.Length; i++)
            {
                float distance = Vector3.Distance(waypoints.Points[i], transform.position);
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    currentWaypoint = i;
                }
            }
            // One delay serves every waypoint step: a nearest point 300 away at speed 60 gives 5
            // seconds.
            waypointDelay = closestDistance / speed;
            target = waypoints.Points[currentWaypoint];
            StartCoroutine(WaypointRoutine());
        }
        else
        {
            StartCoroutine(RetargetRoutine());
        }
        if (prefab)
        {
            StartCoroutine(SpawnRoutine());
        }
    }

    void Update()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime, Space.Self);
        transform.forward = Vector3.SmoothDamp(transform.forward, target - transform.position, ref turnVelocity, 2f, 2f);
        // Bank builds up from the sideways part of the turn velocity and is held within 30 degrees
        // either way.
        roll += -transform.InverseTransformDirection(turnVelocity).x * Time.deltaTime * 30f;
        roll = Mathf.Clamp(roll, -30f, 30f);
        transform.Rotate(0f, 0f, roll, Space.Self);
    }

    IEnumerator RetargetRoutine()
    {
        target = origin + Random.onUnitSphere * 1000f + Random.insideUnitSphere * 5f;
        // The height is replaced with one from 50 below to 200 above the start.
        target.y = Random.Range(origin.y - 50f, origin.y + 200f);
        // Integer Range gives 4 to 7 seconds, and each run starts the next, so retargeting never
        // stops.
        yield return new WaitForSeconds(Random.Range(4, 8));
        StartCoroutine(RetargetRoutine());
    }

    IEnumerator WaypointRoutine()
    {
        yield return new WaitForSeconds(waypointDelay);
        currentWaypoint++;
        if (currentWaypoint >= waypoints.Points.Length)
        {
            currentWaypoint = 0;
        }
        target = waypoints.Points[currentWaypoint];
        // Integer Range adds -20 to 19 units.
        target.y += Random.Range(-20, 20);
        StartCoroutine(WaypointRoutine());
    }

    void OnDestroy()
    {
        Register();
        // Each destroyed plane lowers the shared enemy count by one.
        EnemyGenerator.numOfEnemies--;
    }

    IEnumerator SpawnRoutine()
    {
        yield return new WaitForSeconds(5f);
        GameObject spawned = Instantiate<GameObject>(prefab);
        Vector3 position = transform.position;
        position.y -= 10f;
        spawned.transform.position = position;
        StartCoroutine(SpawnRoutine());
    }

    public override IEnumerable<LevelManager.TQuest> GetQuests()
    {
        yield return default(LevelManager.TQuest);
    }
}
