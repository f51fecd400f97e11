using UnityEngine;

public class OptionsOpener : MonoBehaviour {

    public GameObject CameraMain;
    public GameObject CameraOptions;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //opens options up
    public void Open()
    {
        // Swaps the main camera for the options camera with no fade.
        CameraMain.SetActive(false);
        CameraOptions.SetActive(true);
    }
}
