/*
 * Moves this object's local y with the summed loudness of the listener's output plus a shared
 * random offset that a coroutine redraws each second, and drops it 5 world units lower whenever
 * LineUp's world y is 15 or below.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LineVisualizerRandomDown : MonoBehaviour 
{
    public int MaxLimit;
    public int Remover;
    public int detail = 500;
    public float amplitude = 0.1f;
    public bool Called;
    [System.NonSerialized]
    public static int AddRand;
    public GameObject LineUp;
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
            // Called keeps the Rand coroutine to one start per object; if detail is 0 the loop
            // never runs and it never starts.
            if(Called == false)
            {  
               StartCoroutine(Rand());
                Called = true;
            }
        }
        if(LineUp.transform.position.y > 15)
        {
        }
        else
        {
            Vector3 position = transform.position;
            position.y = transform.position.y - 5;
            transform.position = position;
        }
        
    }
    
    public virtual IEnumerator Rand() 
    {
	    while (true) 
        {     		           
		    yield return new WaitForSeconds(1);
            AddRand = Random.Range(-4, 4);
		}
    }
}
