using UnityEngine;

public class MenuPlayAnimation : MonoBehaviour {
    
    public GameObject CanvasBouton;
    public GameObject CameraMenuPrincipal;
    public GameObject CameraMenuMusic;
    public GameObject Fader;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Hides the main menu camera and shows the music menu camera, with the fader covering the
    /// switch.
    /// </summary>
    public void Play()
    {
        
        CameraMenuPrincipal.SetActive(false);
        CameraMenuMusic.SetActive(true);
        Fader.GetComponent<Animation>().Play("FaderMenu");
    }
}
