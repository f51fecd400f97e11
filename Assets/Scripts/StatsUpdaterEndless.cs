using UnityEngine;
using UnityEngine.UI;

public class StatsUpdaterEndless : MonoBehaviour {

    private Text text;
    public int LevelNumber;

	// Use this for initialization
	void Start () {


        // Setting the text //
        text = GetComponent<Text>();


	
	}
	
	// Update is called once per frame
	void Update () {

        // LevelNumber is zero-based here: 0 reads Endless-1 and 1 reads Endless-2. A missing key
        // shows 0, and other numbers leave the text unchanged.
        if(LevelNumber == 0)
        {
            text.text = "Highscore : " + PlayerPrefs.GetInt("Endless-1", 0) + " <color=red></color> ";
        }

        if (LevelNumber == 1)
        {
            text.text = "Highscore : " + PlayerPrefs.GetInt("Endless-2", 0) + " <color=red></color> ";
        }


	}


}
