/*
 * Shows a saved level result on the Text component of the same object and rewrites it every frame.
 * LevelNumber 1 to 5 picks the PlayerPrefs key Level1 to Level5, and any other number leaves the
 * text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsUpdater : MonoBehaviour {

    private Text text;
    public int LevelNumber;

	// Use this for initialization
	void Start () {


        // Setting the text //
        text = GetComponent<Text>();


	
	}
	
	// Update is called once per frame
	void Update () {

        if(LevelNumber == 1)
        {
            // If the key was never saved, the current Score.MyScore is shown instead. For example,
            // with Level1 stored as 80, the text reads Level 1 = 80 followed by a red percent
            // sign.
            text.text = "Level 1 = " + PlayerPrefs.GetInt("Level1", Score.MyScore) + " <color=red>%</color> ";
        }


        if (LevelNumber == 2)
        {
            text.text = "Level 2 = " + PlayerPrefs.GetInt("Level2", Score.MyScore) + " <color=red>%</color> ";
        }


        if (LevelNumber == 3)
        {
            text.text = "Level 3 = " + PlayerPrefs.GetInt("Level3", Score.MyScore) + " <color=red>%</color> ";
        }

        if (LevelNumber == 4)
        {
            text.text = "Level 4 = " + PlayerPrefs.GetInt("Level4", Score.MyScore) + " <color=red>%</color> ";
        }

        if (LevelNumber == 5)
        {
            text.text = "Level 5 = " + PlayerPrefs.GetInt("Level5", Score.MyScore) + " <color=red>%</color> ";
        }

	}


}
