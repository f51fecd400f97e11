using UnityEngine;

/// <summary>
/// Level twin of HighScoreEndless: the best score of one level, saved under "LevelN".
/// </summary>
public class HighScore : MonoBehaviour {
    public static bool CanSave;
    public static bool ThisIsAnHighScore;
    public int loadlevel;
    public static int Level;
    public static int MyHighScore = 0;

    void Start() {
        // Copies the inspector value into a static, because the static Save has to know which
        // stored key to write.
        Level = loadlevel;
        MyHighScore = PlayerPrefs.GetInt("Level" + Level, 0);
        CanSave = false;
        ThisIsAnHighScore = false;
    }

    private void Update()
    {
        //a record while the score beats the saved best of this level
        ThisIsAnHighScore = Score.MyScore > MyHighScore;
        if (ThisIsAnHighScore)
        {
            CanSave = true;
        }
    }

    /// <summary>
    /// Stores the current score as the level's best; CanSave is cleared afterwards, so repeated
    /// calls write once per record.
    /// </summary>
    public static void Save()
    {
        if (CanSave)
        {
            PlayerPrefs.SetInt("Level" + Level, Score.MyScore);
            MyHighScore = Score.MyScore;
            Debug.Log("saving Level " + Level);
            CanSave = false;
        }
    }
}
