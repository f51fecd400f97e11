using UnityEngine;
using System.Collections;

public class SpriteStrobe : MonoBehaviour {

	// Use this for initialization
	void Start () {

        StartCoroutine("Strobe");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    IEnumerator Strobe()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<SpriteRenderer>().color = Color.red;
        yield return new WaitForSeconds(0.5f);
        GetComponent<SpriteRenderer>().color = Color.blue;
        // Restarting itself repeats the red then blue cycle once per second until the object is
        // disabled or destroyed.
        StartCoroutine("Strobe");

    }
}
