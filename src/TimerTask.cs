/*
 * Counts down Remaining every frame, reports it to the level's progress bar, and finishes the
 * level once it drops below zero.
 */
using System.Collections.Generic;
using App.Strings;
using UnityEngine;

public class TimerTask : LevelTask
{
    public float Remaining = 5;

    public override void Start()
    {
        base.Start();
        // The progress bar's maximum is set to the starting time, before the task registers.
        LevelManager.instance.ShowProgressMax(Remaining);
        Register();
    }

    // Update is called once per frame
    void Update()
    {
        Remaining -= Time.deltaTime;
        LevelManager.instance.UpdateProgress(Remaining);
        if (Remaining < 0) {
            Finish();
            // Only this component is removed, not its GameObject. This stops Update from calling
            // Finish again.
            Destroy(this);
        }
    }

    public override IEnumerable<LevelManager.TQuest> GetQuests()
    {
        yield return new LevelManager.TQuest {
            Title=StringTable.TimerQuestTitle(),
            Amount=(int)Remaining,
            Description=StringTable.TimerQuestDescription()
        };
    }
}
