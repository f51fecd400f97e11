/*
 * Sets the four level-screen button labels once at start, using French text when the system
 * language is French and English for every other language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageLevels : MonoBehaviour {
    public Text but1;
    public Text but2;
    public Text but3;
    public Text but4;
    // Use this for initialization
    void Start () {
        var mystring = Application.systemLanguage.ToString();
        // Compares the enum name as a string, so Unknown or any other language falls through to
        // the English branch.
        if (mystring == "French")
        {
            but1.text = "Recommencer votre voyage";
            but2.text = "Menu";
            but3.text = "Reprendre";
            but4.text = "Menu";
        }
        else
        {
            but1.text = "Click here to retry your trip";
            but2.text = "Menu";
            but3.text = "Play";
            but4.text = "Exit to menu";

        }
    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
