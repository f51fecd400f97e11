/*
 * Fills six achievement texts once, in Start. For levels 2 to 5 and for the Asteroid and Fuel
 * endless modes, it reads a PlayerPrefs flag and shows a green unlocked message when the flag is
 * 1, or the red goal to reach otherwise. The wording is French when the system language is French
 * and English for any other language, and both branches read the same keys. Nothing runs in
 * Update, so a flag that changes while this menu is open only shows after Start runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class SuccessMenu : MonoBehaviour {

   

   
    /// <summary>
    /// Success2 to Success5 match level numbers 2 to 5, which are the SuccessN keys that
    /// SuccessSaver.Checker writes. HSuccess1 is the Asteroid mode and HSuccess2 the Fuel mode.
    /// </summary>
    public Text Success2;
    public Text Success3;
    public Text Success4;
    public Text Success5;
    public Text HSuccess1;
    public Text HSuccess2;



   
    // Use this for initialization
    void Start()
    {

        string lang;

        // The SystemLanguage enum value becomes its member name, so the test below compares it
        // with the name French.
        lang = Application.systemLanguage.ToString();

        // Every other language, Unknown included, takes the English branch.
        if(lang == "French")
        {


            // LEVEL 2 //


            if (PlayerPrefs.GetInt("Success2", 0) == 1)
            {
                // GetInt returns 0 for a key that was never written, so on a fresh install every
                // entry shows its red goal. Any stored value other than 1 also counts as locked.
                Success2.text = "<color=green>Vous avez deverouillé le succès du niveau 2 !</color>";
            }

            else
            {
                Success2.text = "<color=red>Terminer le niveau Dryness</color>";
            }

            // LEVEL 3 //


            if (PlayerPrefs.GetInt("Success3", 0) == 1)
            {
                Success3.text = "<color=green>Vous avez deverouillé le succès du niveau 3 !</color>";
            }

            else
            {
                Success3.text = "<color=red>Terminer le niveau Ophraz</color>";
            }

            // LEVEL 4 //


            if (PlayerPrefs.GetInt("Success4", 0) == 1)
            {
                Success4.text = "<color=green>Vous avez deverouillé le succès du niveau 4 !</color>";
            }

            else
            {
                Success4.text = "<color=red>Terminer le niveau Orion</color>";
            }

            // LEVEL 5 //


            if (PlayerPrefs.GetInt("Success5", 0) == 1)
            {
                Success5.text = "<color=green>Vous avez deverouillé le succès du niveau 5 !</color>";
            }

            else
            {
                Success5.text = "<color=red>Terminer le niveau Venus 1000</color>";
            }






            ///////////////////////////////////// MODE ENDLESS ///////////////////////////////////////////////////////


            // ASTEROID //


            if (PlayerPrefs.GetInt("HSuccess1", 0) == 1)
            {
                HSuccess1.text = "<color=green>Vous avez deverouillé le succès du mode Asteroide !</color>";
            }

            else
            {
                // The endless goals name a score of 10 000, but this menu only reports the flag
                // and does not check the score itself.
                HSuccess1.text = "<color=red>Atteindre 10 000 en mode Asteroide</color>";
            }


            // FUEL //


            if (PlayerPrefs.GetInt("HSuccess2", 0) == 1)
            {
                HSuccess2.text = "<color=green>Vous avez deverouillé le succès du mode Fuel !</color>";
            }

            else
            {
                HSuccess2.text = "<color=red>Atteindre 10 000 en mode Fuel</color>";
            }



        }

        else
        {



            // LEVEL 2 //


            if (PlayerPrefs.GetInt("Success2", 0) == 1)
            {
                // This branch uses the same keys and fields as the French branch; only the text
                // differs.
                Success2.text = "<color=green>You have unlocked the success of the level 2 !</color>";
            }

            else
            {
                Success2.text = "<color=red>Finish the level Dryness</color>";
            }

            // LEVEL 3 //


            if (PlayerPrefs.GetInt("Success3", 0) == 1)
            {
                Success3.text = "<color=green>You have unlocked the success of the level 3 !</color>";
            }

            else
            {
                Success3.text = "<color=red>Finish the level  Ophraz</color>";
            }

            // LEVEL 4 //


            if (PlayerPrefs.GetInt("Success4", 0) == 1)
            {
                Success4.text = "<color=green>You have unlocked the success of the level 4 !</color>";
            }

            else
            {
                Success4.text = "<color=red>Finish the level  Orion</color>";
            }

            // LEVEL 5 //


            if (PlayerPrefs.GetInt("Success5", 0) == 1)
            {
                Success5.text = "<color=green>You have unlocked the success of the level 5 !</color>";
            }

            else
            {
                Success5.text = "<color=red>Finish the level  Venus 1000</color>";
            }






            ///////////////////////////////////// MODE ENDLESS ///////////////////////////////////////////////////////


            // ASTEROID //


            if (PlayerPrefs.GetInt("HSuccess1", 0) == 1)
            {
                HSuccess1.text = "<color=green>You have unlocked the success of the Asteroid mod !</color>";
            }

            else
            {
                HSuccess1.text = "<color=red>Reach 10 000 in Asteroid mod</color>";
            }


            // FUEL //


            if (PlayerPrefs.GetInt("HSuccess2", 0) == 1)
            {
                HSuccess2.text = "<color=green>You have unlocked the success of the Fuel mod !</color>";
            }

            else
            {
                HSuccess2.text = "<color=red>Reach 10 000 in fuel mod</color>";
            }


        }



	
	}
	
	// Update is called once per frame
	void Update () {
	
	}






}
