/*
 * A level task that lists one quest for ItemName with amount 1, and calls Register and then
 * destroys itself when something enters its trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DropTask : LevelTask {
    public string ItemName;

    public override IEnumerable<LevelManager.TQuest> GetQuests()
    {
        yield return new LevelManager.TQuest() { Title = ItemName, Amount = 1, Description = "Récupérer" };
    }

    public override void Start()
    {
        base.Start();
    }

    void OnTriggerEnter()
    {
        Register();
        Destroy(gameObject);
    }
}
