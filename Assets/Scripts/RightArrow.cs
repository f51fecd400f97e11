/*
 * Selects one of six music objects in a menu. A static counter picks the entry and is reset to 0
 * when the component wakes. Every frame, Update moves the selected entry to the camera's x
 * position, shows it and hides the other five. Right, called from the right-arrow button, advances
 * the counter up to 5 and plays the fader, and the change shows on the next Update.
 */
using UnityEngine;

public class RightArrow : MonoBehaviour {
    
    public GameObject MyMusicCamera;
    public GameObject Flèches;
    public Screen  screenPos;
    /// <summary>
    /// Static, so all RightArrow instances share one selection and other scripts can read it.
    /// Values 0 to 5 map to Music1 to Music6.
    /// </summary>
    public static int Counter = 0;
    public GameObject Music1;
    public GameObject Music2;
    public GameObject Music3;
    public GameObject Music4;
    public GameObject Music5;
    public GameObject Music6;
    public GameObject Fader;

    void Awake()
    {
        // Resets the shared selection each time a RightArrow wakes, so the menu always opens on
        // Music1.
        Counter = 0;
    }

	// Update is called once per frame
	void Update () {
	
        // Every branch follows this pattern. For example, Counter 2 moves Music3 to the camera's
        // x, keeps its own y and z, and hides Music1, 2, 4, 5 and 6. A value outside 0 to 5
        // matches no branch and leaves the objects as they are.
        if(Counter==0)
        {
            Music1.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music1.transform.position.y, Music1.transform.position.z);
            Music1.SetActive(true);
            Music2.SetActive(false);
            Music3.SetActive(false);
            Music4.SetActive(false);
            Music5.SetActive(false);
            Music6.SetActive(false);

        }

        if (Counter == 1)
        {
            Music2.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music2.transform.position.y, Music2.transform.position.z);
            Music2.SetActive(true);
            Music1.SetActive(false);
            Music3.SetActive(false);
            Music4.SetActive(false);
            Music5.SetActive(false);
            Music6.SetActive(false);
        }
        if (Counter == 2)
        {
            Music3.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music3.transform.position.y, Music3.transform.position.z);
            Music3.SetActive(true);
            Music1.SetActive(false);
            Music2.SetActive(false);
            Music4.SetActive(false);
            Music5.SetActive(false);
            Music6.SetActive(false);
        }
        if (Counter == 3)
        {
            Music4.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music4.transform.position.y, Music4.transform.position.z);
            Music4.SetActive(true);
            Music1.SetActive(false);
            Music2.SetActive(false);
            Music3.SetActive(false);
            Music5.SetActive(false);
            Music6.SetActive(false);
        }
        if (Counter == 4)
        {
            Music5.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music5.transform.position.y, Music5.transform.position.z);
            Music5.SetActive(true);
            Music1.SetActive(false);
            Music2.SetActive(false);
            Music3.SetActive(false);
            Music4.SetActive(false);
            Music6.SetActive(false);
        }
        if (Counter == 5)
        {
            Music6.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music6.transform.position.y, Music6.transform.position.z);
            Music6.SetActive(true);
            Music1.SetActive(false);
            Music2.SetActive(false);
            Music3.SetActive(false);
            Music4.SetActive(false);
            Music5.SetActive(false);
        }
        }
    
    
    //on click bouton droite
    public void Right()
    {
        // The cap at 5 is the last entry, so a click there neither plays the fader nor changes the
        // selection.
        if (Counter < 5)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Counter = Counter + 1;
        }
       
    }
}
