using UnityEngine;

public class LaserUi : MonoBehaviour {
    public GameObject RedAlert;
    public bool go;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        //if laser is ready, play the strobe
        if (FireShot.LaserReady)
        {
            RedAlert.GetComponent<Animation>().Play("LaserStrobe");
        }
    }
}
