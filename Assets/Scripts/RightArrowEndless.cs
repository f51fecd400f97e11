/*
 * Two-entry version of the music selector. Update shows Music1 or Music2 at the camera's x
 * according to the static Counter, and Right moves Counter from 0 to 1 with the fader animation.
 */
using UnityEngine;

public class RightArrowEndless : MonoBehaviour {

    public GameObject MyMusicCamera;
    public GameObject Flèches;
    public Screen screenPos;
    /// <summary>
    /// Awake leaves this alone, unlike in RightArrow, so it starts at 0 and then keeps the last
    /// selection while the program runs.
    /// </summary>
    public static int Counter;
    public GameObject Music1;
    public GameObject Music2;
    public GameObject Fader;

    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if (Counter == 0)
        {
            Music1.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music1.transform.position.y, Music1.transform.position.z);
            Music1.SetActive(true);
            Music2.SetActive(false);
        }

        if (Counter == 1)
        {
            Music2.transform.position = new Vector3(MyMusicCamera.transform.position.x, Music2.transform.position.y, Music2.transform.position.z);
            Music1.SetActive(false);
            Music2.SetActive(true);
        }

    }


    //on click bouton droite
    public void Right()
    {
        if (Counter < 1)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Counter = Counter + 1;
        }

    }
}
