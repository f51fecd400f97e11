/*
 * On touch, fades out the tutorial, plays the panel animation and a sound, then loads the main
 * menu scene after 2.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class TutoLoader : MonoBehaviour 
{
	public GameObject Tuto;

	public GameObject panelBadApps;

	public AudioClip Sound;

	void Start ()
	{

	}

	void Update ()
	{
	
	}

	public void InputTouch ()
	{
		// The coroutine runs alongside the two animations started below.
		StartCoroutine("Load");
		Tuto.GetComponent<Animation> ().Play ("FadingTuto");
		panelBadApps.GetComponent<Animation> ().Play ("BadApps");
	}

	IEnumerator Load ()
	{
		yield return new WaitForSeconds(0.0f);
		GetComponent<AudioSource> ().PlayOneShot (Sound, 1.0f);
		// The scene only changes once this delay ends.
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel ("Menu Principal");
	}
}
