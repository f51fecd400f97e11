/*
 * Endless plays the fader animation and swaps the active camera object from the main menu view to
 * the endless-mode view.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuEndlessBouton : MonoBehaviour {
    public GameObject Fader;
    public GameObject LoadingCircle;
    public GameObject MyAudio;
    public GameObject CameraMenuPrincipal;
    public GameObject CameraEndless;

    public void Endless()
    {
        Fader.GetComponent<Animation>().Play("FaderMenu");
        CameraMenuPrincipal.SetActive(false);
        CameraEndless.SetActive(true);    
    }
}
