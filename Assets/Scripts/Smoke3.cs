using UnityEngine;

public class Smoke3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets the choice in memory only; SmokeChooser.ThisCharacter saves it.
    /// </summary>
    public void ChooseCharacter()
    {
        SmokeChooser.SmokeNumber = 3;
    }
}
