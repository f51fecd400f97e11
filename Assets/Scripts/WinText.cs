/*
 * Shows a percentage counter that starts two seconds after the score reaches exactly 100 and then
 * rises by one each frame until it hits 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinText : MonoBehaviour {

	public int ZeroTo100;
	public  bool hundred ;
	public  bool AddPercentage ;
	private Text text;
	// Use this for initialization
	void Start () {
		hundred = false;
		AddPercentage = false;

		text = GetComponent<Text> (); 
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Score.MyScore == 100) 
		{
			StartCoroutine ("Anim0To100");
		}
		if (hundred == false && AddPercentage == true) 
		{
			ZeroTo100 = ZeroTo100 + 1;
		}
		// This check comes after the increment, so the counter stops at exactly 100 in the frame
		// it gets there.
		if (ZeroTo100 == 100) 
		{
			hundred = true;
		}
		text.text = ZeroTo100 + "<color=red>%</color> ";
	}
	IEnumerator Anim0To100()
	{
		yield return new WaitForSeconds (2);
		AddPercentage=true ; 
	}

}
