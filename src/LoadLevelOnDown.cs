/*
 * Loads a scene when this object is clicked, and only on the first click. The click works out the
 * target build index from the flags, stores GameStateOnLoad in GameManager.PendingLevel, and
 * starts a coroutine that waits for the end of the frame, clears GameGUI.Callbacks and then loads
 * the scene.
 */
using System.Collections;
using System.Collections.Generic;
using App.Strings;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LoadLevelOnDown : MonoBehaviour, IPointerClickHandler
{
    public int TargetScene;
    bool next;
    bool nocl;
    public bool UseNextScene;
    public bool UseSiblingOffset;
    public bool UseActiveOffset;

    public int GameStateOnLoad = -1;

    public void OnPointerClick(PointerEventData data)
    {
        Debug.Log(StringTable.LevelClick());
        // Only the first click counts. Later clicks are ignored, so the offsets below are never
        // added to TargetScene a second time.
        if (!nocl)
        {
            if (UseNextScene)
            {

                TargetScene = SceneManager.GetActiveScene().buildIndex + 1;
            }
            // The offsets add up in this order. For example, with the active scene at index 3,
            // UseNextScene gives 4, and a sibling index of 2 then makes it 6.
            if (UseSiblingOffset)
            {
                TargetScene = TargetScene + transform.GetSiblingIndex();
            }
            if (UseActiveOffset)
            {
                TargetScene = SceneManager.GetActiveScene().buildIndex + TargetScene;
            }
            GameManager.PendingLevel = GameStateOnLoad;

            // The coroutine runs on the first MonoBehaviour found on the root object, not on this
            // component.
            transform.root.GetComponent<MonoBehaviour>().StartCoroutine(LoadLevel());
            nocl = true;
        }
    }

    IEnumerator LoadLevel()
    {
        yield return new WaitForEndOfFrame();
        GameGUI.Callbacks.Clear();
        // 999 is a marker value that reloads the active scene.
        if (TargetScene==999)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
        else
        {
            SceneManager.LoadScene(TargetScene);
        }
    }
}
