/*
 * Counts the endless score one point per frame while the player is alive and the game is unpaused.
 * On death it shows the score, records one attempt, sets an achievement key at 10000 or more, and
 * saves the high score.
 */
using UnityEngine;
using UnityEngine.UI;




public class ScoreEndless : MonoBehaviour{

    Text text;
    int TheScore;
    public static int MyScore;
    int ActualTime;
    public static int NbTentatives;

    public bool Called;
    public bool Called2;

    public int Lvl;
 
                           
	// Use this for initialization
	void Start () {
        GetComponent<Text>().enabled = false;
        Called = false;
        text = GetComponent<Text>();
        TheScore = 0;
        MyScore = 0;

    }
	// Update is called once per frame
	void Update () {
        // This copies the score before the increment below, so the shown value trails TheScore by
        // one frame.
        MyScore = TheScore;
        text.text = MyScore + " <color=red></color> ";
        
        if (!PlayerEndless.IsDead && !Pause.isPaused)
        {
            TheScore++;

        }
        else if (PlayerEndless.IsDead)
        { 
            GetComponent<Text>().enabled = true;
            if (!Called)
            {
                NbTentatives = NbTentatives + 1;
                PlayerPrefs.SetInt("Tentatives", NbTentatives);
                Called = true;
            }

            // The key includes Lvl, so Lvl 2 writes HSuccess2 = 1. Called2 limits the write to
            // once.
            if (MyScore >= 10000 && !Called2)
            {
                Called2 = true;
                PlayerPrefs.SetInt("HSuccess" + Lvl, 1);
                Debug.Log("VOUS AVEZ OBTENU LE SUCCES" + Lvl);
            }

            // This runs on every frame while the player is dead, not just the first.
            HighScoreEndless.Save();
        }
    }
}
