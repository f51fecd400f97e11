using UnityEngine;

public class LeftArrow : MonoBehaviour {

    public GameObject Fader;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //Left arrow that goes up the list for selection of the level of customization
    public void Left()
    {
        // Counter stops at 0. It is shared with RightArrow and LevelLauncher, where 0 loads "Level
        // 1", and the fade plays only when the index changes.
        if (RightArrow.Counter > 0)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            RightArrow.Counter--;
            Debug.Log(RightArrow.Counter);
        }
    }
}
