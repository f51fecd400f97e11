/*
 * Sets the scene skybox's exposure to 1 at start, then a coroutine raises it to 8 after ten
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class SkyboxColor : MonoBehaviour {

    public Color colorStart = Color.blue;
    public Color colorEnd = Color.green;
    public float duration = 1.0F;
    public float ColorAdder = 1f;


    void Start()
    {
        StartCoroutine("StartMyColor");

        RenderSettings.skybox.SetFloat("_Exposure", 1);
    }

    IEnumerator StartMyColor()
    {
        yield return new WaitForSeconds(10);
        RenderSettings.skybox.SetFloat("_Exposure", 8);
    }
   
}
