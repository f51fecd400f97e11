/*
 * Keeps a hidden HIGHSCORE label in sync with HighScoreEndless each frame, and reveals it only
 * once PlayerEndless reports death while the current score is a new best.
 */
using UnityEngine.UI;
using UnityEngine;

public class HighScoreNotifierEndless : MonoBehaviour {
    public bool Called;
    Text text;
    void Start () {
        GetComponent<Text>().enabled = false;
        text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        if (HighScoreEndless.ThisIsAnHighScore)
        {
          text.text = " <color=red>HIGHSCORE</color> ";
            if (PlayerEndless.IsDead)
            {
                GetComponent<Text>().enabled = true;
            } 
        }

     
	}
}
