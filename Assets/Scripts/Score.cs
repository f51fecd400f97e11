/*
 * Tracks level progress as a percentage. AddScore runs every second after a one-second delay and
 * counts the seconds the player is alive. Update turns that count into a percent of MusicSize. On
 * death it shows the text and stores one attempt.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {

     Text text;
     int TheScore;
    public static int MyScore;
    public int MusicSize;
    int ActualTime;
    public static  int NbTentatives;

    public bool Called;
	// Use this for initialization
	void Start () {
        GetComponent<Text>().enabled = false;
        MyScore = 0;
        Called = false;
        InvokeRepeating("AddScore", 1f, 1f);
        text=GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // This is integer division, so the result is a whole percent. For example, TheScore 30
        // with MusicSize 120 gives 3000 / 120 = 25.
        MyScore =100*TheScore/MusicSize;
        text.text=MyScore + " <color=red>%</color> ";


        
	}


    void AddScore()
    {
        if (!Player.IsDead)
        {
            TheScore = TheScore + 1;

        }
        if (Player.IsDead)
        {
            GetComponent<Text>().enabled=true;
            if (!Called)
            {
                NbTentatives = NbTentatives + 1;
                PlayerPrefs.SetInt("TentativesLevels", NbTentatives);
                Called = true;
            }

            
        }
    }
}
