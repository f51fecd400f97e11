/*
 * Keeps the shared Vibreur flag, loading it from PlayerPrefs at Start (it defaults to on) and
 * saving it as 1 or 0 on each Toogle.
 */
using UnityEngine;
using UnityEngine.UI;
public class VibreurToogle : MonoBehaviour {



	public static bool Vibreur ;

	void Start () 
	{
		Vibreur = PlayerPrefs.GetInt ("VibreurToogle", 1) == 1 ;

	}
	

	void Update () 
	{
		
		
	}
	public void Toogle()
	{
		Vibreur = !Vibreur ;
		if(Vibreur)
		{
			PlayerPrefs.SetInt ("VibreurToogle", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("VibreurToogle", 0);
		}

	}
}
