using UnityEngine;

public class SucessActivator : MonoBehaviour {

    public GameObject CameraSucess;
    public GameObject CameraMain;
    public GameObject Fader;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Mirrors StatsBack: the fade plays and the success camera replaces the main one.
    /// </summary>
    public void Success()
    {
        
        Fader.GetComponent<Animation>().Play("FaderMenu");
        CameraSucess.SetActive(true);
        CameraMain.SetActive(false);
        
    }

    
}
