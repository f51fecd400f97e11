using UnityEngine;

public class StatsBack : MonoBehaviour {

    public GameObject CameraStats;
    public GameObject CameraMain;
    public GameObject Fader;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Goes back from the stats camera to the main menu camera.
    /// </summary>
    public void StatBack()
    {
        // The fade starts in the same frame as the camera swap.
        Fader.GetComponent<Animation>().Play("FaderMenu");
        CameraStats.SetActive(false);
        CameraMain.SetActive(true);
    }

    
}
