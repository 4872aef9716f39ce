using System.Collections.Generic;
using UnityEngine;

public abstract class LevelTask : MonoBehaviour
{
    /// <summary>
    /// Taken from LevelManager.instance in Start, so it is unset until this task's Start has
    /// run.
    /// </summary>
    protected LevelManager Manager;
    public Sprite Icon;
    [System.NonSerialized]
    protected bool Completed = false;

    public bool Repeatable = false;
    public string Label;

    public abstract IEnumerable<LevelManager.TQuest> GetQuests();

    public virtual void Start()
    {
        Manager = LevelManager.instance;
    }

    /// <summary>
    /// Ends the whole level, not just this task; Register only reports this one task as done.
    /// </summary>
    public void Finish() {
        LevelManager.CompleteLevel();
    }

    public void Register() {
        LevelManager.TaskFinished(this);
    }
}
