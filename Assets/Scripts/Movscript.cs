using UnityEngine;
using System.Collections;

public class Movscript : MonoBehaviour {
    bool fap = true;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator A()
    {
        // Waits in one-second steps for as long as fap stays true.
        while (fap)
        {
            yield return new WaitForSeconds(1f);
        }
    }
}
