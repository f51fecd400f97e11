/*
 * Fades the camera background from colorStart to colorEnd and back, once every two durations.
 */
using UnityEngine;

public class SkyColor : MonoBehaviour {


    public Color colorStart = Color.blue;
    public Color colorEnd = Color.green;
    public float duration = 1.0F;


    void Update()
    {
        // PingPong rises to duration and then falls back. With duration 1 and time 1.5, t is 0.5.
        float t = Mathf.PingPong(Time.time, duration) / duration;
        GetComponent<Camera>().backgroundColor = Color.Lerp(colorStart, colorEnd, t);
    }
}
