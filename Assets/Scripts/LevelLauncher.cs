/*
 * Starts a level from the menu. LaunchThatLevel shows the loading camera and runs two coroutines
 * side by side. One lowers music volume by 0.1 about every 0.01 seconds. The other, after 0.2
 * seconds, plays the fader and loads the scene picked by RightArrow.Counter.
 */
using UnityEngine;
using System.Collections;

public class LevelLauncher : MonoBehaviour {

    public GameObject Fader;
    public GameObject MyAudio;
    public GameObject CameraMusic;
    public GameObject CameraLoading;
    public void LaunchThatLevel()
    {
        StartCoroutine("Volume");
        StartCoroutine("Levels");
        CameraLoading.SetActive(true);
    }
    IEnumerator Volume()
    {
        // The loop ends once volume falls below 0.1, so up to just under 0.1 can remain when it
        // stops.
        while (MyAudio.GetComponent<AudioSource>().volume >= 0.1f)
        {
            yield return new WaitForSeconds(0.01f);
            MyAudio.GetComponent<AudioSource>().volume -= 0.1f;
        }
    }
    IEnumerator Levels()
    {
        yield return new WaitForSeconds(0.2f);
        // Counter values 0 to 5 map to scenes Level 1 to Level 6; any other value loads nothing,
        // and the loading camera stays shown.
        if (RightArrow.Counter == 0)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Application.LoadLevel("Level 1");
        }
        else if (RightArrow.Counter == 1)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Application.LoadLevel("Level 2");
        }
        else if (RightArrow.Counter == 2)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Application.LoadLevel("Level 3");
        }
        else if (RightArrow.Counter == 3)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Application.LoadLevel("Level 4");
        }
        else if (RightArrow.Counter == 4)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Application.LoadLevel("Level 5");
        }
        else if (RightArrow.Counter == 5)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            Application.LoadLevel("Level 6");
        }
    }
}
