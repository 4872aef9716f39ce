/*
 * Shows a UI entry for each quest whose Title matches an item's ItemName. Awake puts every item
 * into a name lookup and hides its Root. ShowQuests then writes each matching quest into that
 * item's Label and turns it on. AutoSetChildren, run from the context menu, fills Items from the
 * child objects and finds their Label and Icon.
 */
using System.Collections.Generic;
using App.Strings;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

public class QuestUI : MonoBehaviour
{
    
    [System.Serializable]
    public struct uiitem {
        public string ItemName;
        public GameObject Root;
        [HideInInspector]
        public Text Label;
        [HideInInspector]
        public Image Icon;
    }

    public uiitem[] Items;
    Dictionary<string,uiitem> foo = new Dictionary<string, uiitem>();

    private void Awake()
    {
        foreach (uiitem item in Items)
        {
            // Two items with the same ItemName make Add throw here. Awake stops at that point, so
            // the later items are neither added nor hidden.
            foo.Add(item.ItemName,item);
            item.Root.SetActive(false);
        }
    }

    private void Start()
    {
        Debug.Log(StringTable.QuestUiStart());
    }

    private void OnDisable()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    [ContextMenu("oto set")]
    public void AutoSetChildren() {
        // Only an empty array is rebuilt from the children. An array that already has items keeps
        // them, and only their missing Label and Icon are filled in.
        if (Items.Length == 0) {
            Items = new uiitem[transform.childCount];
            for (int i = 0; i < Items.Length; i++) {
                Items[i] = new uiitem();
                Items[i].Root = transform.GetChild(i).gameObject;
                Items[i].ItemName = Items[i].Root.name;
            }
        }
        for (int i = 0; i < Items.Length; i++) {
            var item = Items[i];
            if (!item.Root) continue;
            if (!item.Label) {
                item.Label = item.Root.GetComponentInChildren<Text>();
            }
            if (!item.Icon) {
                item.Icon = item.Root.GetComponentInChildren<Image>();
            }
            // uiitem is a struct, so the changed copy must be written back into the array.
            Items[i] = item;
        }
    }

    public void ShowQuests(LevelManager.TQuest[] todo) {
        foreach (var td in todo)
        {
            // Quests with no matching item are skipped.
            if (foo.ContainsKey(td.Title))
            {
                // Amount goes into the {0} slot of Description, so "Survive {0}" with Amount 5
                // shows "Survive 5".
                foo[td.Title].Label.text = string.Format(td.Description, td.Amount);
                foo[td.Title].Root.SetActive(true);
            }
        }
    }
}
