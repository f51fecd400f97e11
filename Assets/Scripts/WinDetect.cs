/*
 * Checks Score.MyScore every frame and, once it reaches 100 or Finish is already true, runs the
 * win sequence once: it saves the high score, calls SuccessSaver.Checker, fades, switches to the
 * win camera, then plays the win sound and button animations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WinDetect : MonoBehaviour {
	public GameObject BoutonMenu;
	public GameObject BoutonShare;
	public GameObject MyAudio;
	public GameObject CameraWin ;
	public GameObject MyMainCamera ;
	public GameObject Rocket ;
	public GameObject Fader;

	public static bool Finish ;
	private Text text;
	public AudioClip WinSound ;

	public bool Called ;

	void Start ()
	{
		Called = false ;
		text = GetComponent<Text> (); 
		Finish = false ;
	}

	void Update ()
	{
		if(Score.MyScore >= 100) 
		{
		Finish = true;
		}
		// Called stops the coroutine and the saves from repeating on every frame while Finish
		// stays true.
		if (Finish == true && Called == false )
		{
		StartCoroutine("WinInstance");
		Called = true ;
		HighScore.Save();
		SuccessSaver.Checker() ; 
		}
	}
	IEnumerator WinInstance()
	{
		Fader.GetComponent<Animation>().Play("FaderMenu"); 
		yield return new WaitForSeconds (0.5f);
		CameraWin.SetActive (true);
		MyMainCamera.SetActive (false);
		MyAudio.SetActive (false);
		Rocket.SetActive(false);
		yield return new WaitForSeconds (0.5f);
		GetComponent<AudioSource>().PlayOneShot(WinSound,1); 
		BoutonMenu.GetComponent<Animation>().Play("Win-MenuBouton"); 
		BoutonShare.GetComponent<Animation>().Play("Win-Sharebouton"); 
	}
}
