/*
 * Registers this task each time a trigger is entered, first damaging the parent's Health if the
 * parent has one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerTask : LevelTask
{
    public override IEnumerable<LevelManager.TQuest> GetQuests()
    {
        return null;
    }

    private void OnTriggerEnter()
    {
        if (transform.parent.GetComponent<Health>()) {
            transform.parent.GetComponent<Health>().Damage();
        }
        Register();
    }
}
