using UnityEngine;

public class MenuColorPingPong : MonoBehaviour
{
    //used to animate the background in the menu
    public Color colorStart = Color.blue;
    public Color colorEnd = Color.green;
    public float duration = 1.0F;

    void Update()
    {
        // t goes from 0 to 1 and back over twice the duration, so the default of 1 gives a 2
        // second cycle. A duration of 0 would divide by zero.
        float t = Mathf.PingPong(Time.time, duration) / duration;
        GetComponent<Camera>().backgroundColor = Color.Lerp(colorStart, colorEnd, t);
    }
}
