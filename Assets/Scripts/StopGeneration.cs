/*
 * Checks each frame for a player death or a finished level. When either happens, it destroys all
 * objects tagged Obstacles and deactivates MainCamera two seconds later.
 */
using UnityEngine;
using System.Collections;

public class StopGeneration : MonoBehaviour {

    public static bool Called = false;
    public GameObject MainCamera;
    

    private GameObject[] KillTheClones;

	// Use this for initialization
	void Start () {
        // Called is static and keeps its value across scene loads, so it is cleared here;
        // otherwise the cleanup would never run again after a restart.
        Called = false;
	}
	
	// Update is called once per frame
	void Update () {


        if (Player.IsDead || PlayerEndless.IsDead || WinDetect.Finish)
        {
            if (!Called)
            {
                StartCoroutine("Disable");
                KillClones();
                Called = true;
            }

        }

	}

    void KillClones()
    {
        // Only obstacles that exist at this moment are found, so ones created afterwards stay.
        KillTheClones = GameObject.FindGameObjectsWithTag("Obstacles");

        for (int i = 0; i < KillTheClones.Length; i++)
        {
            Destroy(KillTheClones[i]);
        }
    }

    IEnumerator Disable()
    {
        yield return new WaitForSeconds(2);

        MainCamera.SetActive(false);


    }
}
