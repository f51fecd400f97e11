/*
 * Sets this object's local y each frame to its Start value plus the summed absolute channel 0
 * output samples times amplitude plus a whole-number offset that a coroutine, started on the first
 * Update, redraws every second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LineVisualizerRandomUp : MonoBehaviour 
{
    public int detail = 500;
    public float amplitude = 0.1f;
    public bool Called;
    [System.NonSerialized]
    public static int AddRand;
    public GameObject LineDeco;
    private float startPosition;

    // Use this for initialization
    public virtual void Start ()
    {
        startPosition = transform.localPosition.y;
        Called = false;
    }
    // Update is called once per frame
    public virtual void Update()
    {
        float[] spectrum = new float[detail];
        AudioListener.GetOutputData(spectrum, 0);
        float value = 0;

        for (int i = 0; i < spectrum.Length; i++)
        {
            value += System.Math.Abs(spectrum[i]);
            Vector3 localPosition = transform.localPosition;
            localPosition.y = startPosition + value * amplitude + AddRand;
            transform.localPosition = localPosition;
            if(Called == false)
            {  
               StartCoroutine(Rand());
                Called = true;
            }
        }
    }
    public virtual IEnumerator Rand() 
    {
	    while (true) 
        {     		           
		    yield return new WaitForSeconds(1);
            // Integer Range excludes the maximum, so the offset is one of -4 through 3.
            AddRand = Random.Range(-4, 4);
		}
    }
}
