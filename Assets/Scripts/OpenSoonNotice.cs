using UnityEngine;

public class OpenSoonNotice : MonoBehaviour {
    public GameObject CameraMenuSoon;
    public GameObject CameraMenuPrincipal;
    public GameObject Fader;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shows the coming-soon camera in place of the main menu while the fader plays.
    /// </summary>
    public void Soon()
    {
        Fader.GetComponent<Animation>().Play("FaderMenu");
        CameraMenuSoon.SetActive(true);
        CameraMenuPrincipal.SetActive(false);
    }
}
