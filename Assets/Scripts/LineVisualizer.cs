/*
 * Lifts this object above its starting local y by the summed absolute values of the listener's
 * channel 0 output samples, times amplitude.
 */
using UnityEngine;

[System.Serializable]
public class LineVisualizer : MonoBehaviour 
{
    public int detail = 500;
    public float amplitude = 0.1f;

    private float startPosition;

    // Use this for initialization
    public virtual void Start ()
    {
        startPosition = transform.localPosition.y;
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
            Vector3 position = transform.localPosition;
            // Only the last pass counts: 500 samples averaging 0.02 sum to 10, so amplitude 0.1
            // lifts it 1 unit.
            position.y = startPosition + value * amplitude;
            transform.localPosition = position;
        }
    }
}
