using UnityEngine;
using System.Collections;

public class LaunchAudioSource : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //Start Delay coroutine
        StartCoroutine("Delay");
	}
	
	// Update is called once per frame
	void Update () {

    }
    //Play the explosion sound when rockets are destoyed
    IEnumerator Delay()
    {
        // The sound plays 3 seconds after Start.
        yield return new WaitForSeconds(3f);
        GetComponent<AudioSource>().Play();
        
    }
}
