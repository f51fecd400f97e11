/*
 * Localizes the main menu labels once at start: French text when Application.systemLanguage is
 * French, English otherwise. Every branch writes all fourteen Text fields, so each must be
 * assigned in the Inspector or Start fails on the first unassigned one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageMenu : MonoBehaviour {
    public Text but1;
    public Text but2;
    public Text but4;
    public Text but5;
    public Text but6;
    public Text but7;
    public Text but8;
    public Text but9;
    public Text but10;
    public Text but11;
    public Text but12;
    public Text but13;
    public Text but14;
    public Text but15;
    // Use this for initialization
    void Start () {
        var mystring = Application.systemLanguage.ToString();
        // Only the exact enum name French selects this branch; every other system language,
        // including Unknown, gets English.
        if (mystring == "French")
        {
            // ENDLESS and CREDITS read the same in both languages, so these two labels never
            // change between branches.
            but1.text = "ENDLESS";
            but2.text = "JOUER";
            but4.text = "PERSONNALISER";
            but5.text = "CREDITS";
            but6.text = "QUITTER";
            but7.text = "CHARGEMENT";
            but8.text = "JOUER";
            but9.text = "JOUER";
            but10.text = "DISPONIBLE PROCHAINEMENT";
            but11.text = "PERSONNALISER";
            but12.text = "COULEUR DU COMBUSTIBLE";
            but13.text = "OPTIONS";
            but14.text = "VIBREUR";
            but15.text = "Réinitialiser toutes les données";  
        }
        else
        {
            but1.text = "ENDLESS";
            but2.text = "PLAY";
            but4.text = "CUSTOMIZE";
            but5.text = "CREDITS";
            but6.text = "EXIT";
            but7.text = "LOADING";
            but8.text = "PLAY";
            but9.text = "PLAY";
            but10.text = "COMING SOON";
            but11.text = "CUSTOMIZE";
            but12.text = "COMBUSTIBLE COLOR";
            but13.text = "SETTINGS";
            but14.text = "VIBRATE";
            but15.text = "Reset all the data";

        }

    }

    // Update is called once per frame
    void Update () {
	
	}
}
