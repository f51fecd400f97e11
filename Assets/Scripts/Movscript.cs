using UnityEngine;
using System.Collections;

public class Movscript : MonoBehaviour {
    bool waiting = true;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator Wait()
    {
        // Waits in one-second steps for as long as waiting stays true.
        while (waiting)
        {
            yield return new WaitForSeconds(1f);
        }
    }
}
