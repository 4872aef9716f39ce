/*
 * Moves this object through the Path points, starting at point 0. Each trigger entry moves it to
 * the next point. Once it passes the last point, it registers instead and stays where it is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WaypointTask : LevelTask
{
    public Waypoints Path;
    int point=0;

    public override void Start()
    {
        base.Start();
        transform.position = Path.GetPoint(point);
    }

    private void Update()
    {
    }

    public override IEnumerable<LevelManager.TQuest> GetQuests()
    {
        return null;
    }

    private void OnTriggerEnter()
    {
        point++;
        if (Path.IsOutOfRange(point))
        {
            Register();
        }
        else
        {
            transform.position = Path.GetPoint(point);
        }
    }
}
