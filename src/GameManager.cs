/*
 * Sets up each scene by applying saved quality and terrain settings, resetting shared GUI
 * callbacks and input state, and tracking the player object. Awake publishes the static Instance
 * that SetPlayer and GetPlayer read, so those calls need a GameManager to have woken first. Escape
 * reloads LevelIndex when a GameOver screen is active and opens Options otherwise. The GUI "Pause"
 * callback toggles time scale, audio and PauseObjects together.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public static GameManager Instance;

    public delegate void OnPlayerChanged(GameObject player);
    public GameObject Player;
    public GameObject[] PauseObjects;
    public static OnPlayerChanged PlayerChanged;
    bool isPause = false;
    public int LevelIndex;
    public static int PendingLevel = -1;

    void Awake ()
    {
        Instance = this;

        Application.targetFrameRate = 40;
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("Quality", 3));

        // A value of -1 means the preference was never saved, so the terrains keep their own
        // settings.
        int att = PlayerPrefs.GetInt("DrawTrees", -1);
        float txt = PlayerPrefs.GetFloat("TreeQuality", -1);
        foreach(Terrain t in FindObjectsOfType<Terrain>())
        {
            if(att != -1)
                t.drawTreesAndFoliage = att == 1;
            if (txt != -1)
                t.heightmapPixelError = 200 - txt;
        }

        // Clearing first drops static callbacks left from a previous scene before Pause is
        // registered again.
        GameGUI.Callbacks.Clear();
        GameGUI.RegisterP("Pause", pause);

        // Restores time and audio in case the previous scene was left paused.
        Time.timeScale = 1;
        AudioListener.pause = false;

        CrossInput.Axes.Clear();
        CrossInput.Buttons.Clear();

        Debug.Log("StartSetted");

        if (Player) {
            Player.tag = Tags.PLAYER;
        }
    }

    void Start ()
    {
        GameObject g = GameObject.Find("PlayerStart");

        if (g && !Player) {
            Player = GameObject.FindGameObjectWithTag (Tags.PLAYER);
            Player.transform.position = g.transform.position;
            Player.transform.rotation = g.transform.rotation;
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (Input.GetKeyUp (KeyCode.Escape))
        {
            if (NavigationManager.Find ("GameOver") && NavigationManager.Find ("GameOver").gameObject.activeInHierarchy)
            {
                GameGUI.Callbacks.Clear();
                Application.LoadLevel (LevelIndex);
            }

            else {
                NavigationManager.Find ("Options").gameObject.SetActive (true);
            }
        }
    }

    public static void SetPlayer (GameObject p, bool death = false)
    {
        if (death)
            Destroy(Instance.Player);
        Instance.Player = p;
        // Listeners are notified after Player is updated, so GetPlayer inside them returns p.
        PlayerChanged (p);
    }

    public static GameObject GetPlayer ()
    {
        return Instance.Player;
    }

    public void pause(object[] param)
    {
        isPause = !isPause;

        if (isPause)
        {
            foreach (GameObject g in PauseObjects)
                g.SetActive(false);
            Time.timeScale = 0;
            AudioListener.pause = true;
        }
        else
        {
            foreach (GameObject g in PauseObjects)
                g.SetActive(true);
            Time.timeScale = 1;
            AudioListener.pause = false;
        }
    }
}
