using UnityEngine;

public class LeftArrowEndless : MonoBehaviour {

    public GameObject Fader;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    //arrow toall endless stages that decrease the index by minus one each time
    public void Left()
    {
        // The shared endless index stops at 0, and the fade plays only when the index actually
        // moves down.
        if (RightArrowEndless.Counter > 0)
        {
            Fader.GetComponent<Animation>().Play("FaderMenu");
            RightArrowEndless.Counter--;
        }
    }
}
