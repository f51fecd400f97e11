using UnityEngine;

/// <summary>
/// Stores the endless best score in static fields so the notifier and callers of the static Save
/// can read it without holding a reference.
/// </summary>
public class HighScoreEndless : MonoBehaviour {
    public static bool CanSave;
    public static bool ThisIsAnHighScore;
    public int loadlevel;
    public static int EndlessLevel;
    // Use this for initialization
    public static int MyHighScore = 0;
    void Start() {
        // Copies the inspector value into a static, because the static Save has to know which
        // stored key to write.
        EndlessLevel = loadlevel;
        //Read the player pref with a specific name, with a default value if there is no score already stored
        if (EndlessLevel == 1)
        {
            MyHighScore = PlayerPrefs.GetInt("Endless-1", 0);
        }
        if (EndlessLevel == 2)
        {
            MyHighScore = PlayerPrefs.GetInt("Endless-2", 0);
            Debug.Log("CHARGE SCORE DU " + EndlessLevel);
        }

        CanSave = false;
        ThisIsAnHighScore = false;
    }
    private void Update()
    {
        //when update is called, check if the current score is higher
        if (ScoreEndless.MyScore > MyHighScore)
        {
            MyHighScore = ScoreEndless.MyScore;
            CanSave = true;
            ThisIsAnHighScore = true;
        }
        else
        {
            ThisIsAnHighScore = false;
        }
    }
    
    /// <summary>
    /// Writes the current score rather than MyHighScore, and only for stages 1 and 2. CanSave is
    /// cleared afterwards, so repeated calls write once per record.
    /// </summary>
    public static void Save()
    {
        if (CanSave)
        {
            //if iscore has change, make new player pref using the new highscore, using specific identifier defined here in string
            if (EndlessLevel == 1)
            {
                PlayerPrefs.SetInt("Endless-1", ScoreEndless.MyScore);
                Debug.Log("saving Endless 1");
            }
            if (EndlessLevel == 2)
            {
                PlayerPrefs.SetInt("Endless-2", ScoreEndless.MyScore);
                Debug.Log("saving Endless 2");
            }


            CanSave = false;
        }
    }
}
