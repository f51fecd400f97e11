/*
 * Sends the player back to the menu scene: LoadMenu resets the shared game state, saves both high
 * scores and starts Load, which waits half a second before loading the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WinBoutonMenuLoad : MonoBehaviour {
	public static bool RetourMenu  = false ; 
	public GameObject Fader;
	public GameObject CameraMain ;
	public GameObject CameraLoading ;
	void Start () 
	{
		
	}
	

	void Update () 
	{
		
	}
	public void LoadMenu()
	{
		// WaitForSeconds runs on scaled time, so if the game were still paused, Load would never
		// reach the scene load.
		Time.timeScale = 1f;
		Fader.GetComponent<Animation>().Play("FaderMenu");
		RetourMenu = true ;
		CameraMain.SetActive(false);
		CameraLoading.SetActive(true);
		Player.IsDead = false ;
		PlayerEndless.IsDead = false ;
		WinDetect.Finish = false ;
		HighScore.Save();
		HighScoreEndless.Save();
		StartCoroutine("Load");
	}
	IEnumerator Load()
	{
		yield return new WaitForSeconds(0.5f);
		Pause.isPaused = false ;
		RetourMenu = false ;
		Application.LoadLevel("Menu Principal");
	}
}
