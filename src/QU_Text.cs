using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text is required on this object, though the field below is never assigned here.
/// </summary>
[RequireComponent(typeof(UnityEngine.UI.Text))]
public class QU_Text : QuestUI
{
    
    Text text;

    // Start is called before the first frame update
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
    }
}
