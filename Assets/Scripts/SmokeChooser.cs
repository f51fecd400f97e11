/*
 * Holds the chosen smoke as a static number. Start loads it from PlayerPrefs and ThisCharacter
 * saves it.
 */
using UnityEngine;

public class SmokeChooser : MonoBehaviour {
    public static int SmokeNumber;

	void Start () {
        SmokeNumber = PlayerPrefs.GetInt("Smoke", SmokeNumber);
	}
	
	// Update is called once per frame
	void Update () {

    }

    public void ThisCharacter()
    {
        PlayerPrefs.SetInt("Smoke", SmokeNumber);
        Debug.Log("Smoke is selected");
    }
}
