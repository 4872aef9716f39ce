/*
 * Activates one level from this object's children, tracks that level's unfinished tasks and ends
 * the level when the last one is reported. The level number comes from GameManager.PendingLevel
 * unless IgnoreSavedLevel is set, and LoadNextLevel or RestartLevel set that value before
 * reloading the current scene. TaskFinished and CompleteLevel both set isEnd, which stops progress
 * updates and prevents a second ending.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

    public static LevelManager instance;

    public int LevelNumber = 1;

    /// <summary>
    /// Tasks of the active level that are not yet finished; filled once in Awake.
    /// </summary>
    List<LevelTask> tasnot = new List<LevelTask>();

    public Text AlertText;
    public Slider AlertSlider;
    public QuestUI QuestUI;
    public bool IgnoreSavedLevel = false;
    public GameObject FinishObject;
    public GameObject CompletePanel;
    public LQuest[] LevelQuests;
    bool isEnd = false;

    [System.Serializable]
    public struct LQuest
    {
        public TQuest[] Quests;
    }

    [System.Serializable]
    public struct TQuest
    {
        public string Title;
        public string Description;
        public int Amount;
    }

	void Awake ()
    {
        PlayerPrefs.SetInt("RateShow", 1);

        if (!IgnoreSavedLevel)
            LevelNumber = GameManager.PendingLevel;

        // -1 is PendingLevel's default and means no level was chosen, so this manager removes
        // itself and instance is not set.
        if (LevelNumber == -1)
        {
            Destroy(gameObject);
            return;
        }

        Debug.Log("Level " + LevelNumber);

        instance = this;

        // Levels are 1-based: level 3 activates the third child, index 2.
        Transform t = transform.GetChild(LevelNumber - 1);
        t.gameObject.SetActive(true);

        tasnot.AddRange(t.GetComponentsInChildren<LevelTask>());
    }

    void Start ()
    {
        if (QuestUI)
        {
            // LevelQuests uses the same 1-based mapping as the children.
            QuestUI.ShowQuests(LevelQuests[LevelNumber - 1].Quests);
        }
    }

    public void ShowProgressMax(float total)
    {
        if (AlertText)
        {
            AlertText.gameObject.SetActive(true);
            AlertText.text = total.ToString("N0");
        }
        if (AlertSlider)
        {
            AlertSlider.gameObject.SetActive(true);
            AlertSlider.maxValue = total;
        }
    }

    public void UpdateProgress(float val)
    {
        if (isEnd)
            return;

        if (AlertText)
        {
            AlertText.text = val.ToString("N0");
        }
        if (AlertSlider)
        {
            AlertSlider.value = val;
        }
    }

    void Update () {

    }

    public static void CompleteLevel()
    {
        if (!instance.isEnd)
        {
            AdHandler.Instance.ShowVideoAd();
            instance.FinishObject.SetActive(true);
            instance.isEnd = true;
        }
    }

    public static void TaskFinished(LevelTask t)
    {
        if (instance)
        {
            instance.tasnot.Remove(t);

            // Completion also requires the game not to be paused; a task finished while timeScale
            // is 0 is removed but does not end the level.
            if(instance.tasnot.Count == 0 && !instance.isEnd && Time.timeScale != 0)
            {
                if (instance.CompletePanel)
                {
                    instance.CompletePanel.SetActive(true);
                }
                if (AdHandler.Instance)
                    AdHandler.Instance.ShowVideoAd();
                instance.isEnd = true;

                // The key carries the next level's number: category "A" at level 2 writes
                // "AComplete3".
                PlayerPrefs.SetInt(LevelSelector.levelCategory + "Complete" + (instance.LevelNumber + 1), 1);
                PlayerPrefs.Save();
            }
        }
    }

    public void LoadNextLevel()
    {
        // The same scene is reloaded, and Awake then reads PendingLevel to activate the next
        // child.
        GameManager.PendingLevel = LevelNumber + 1;
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    public void RestartLevel()
    {
        GameManager.PendingLevel = LevelNumber;
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    [ContextMenu("Clear Preferences")]
    public void ClearPreferences()
    {
        PlayerPrefs.DeleteAll();
    }
}
