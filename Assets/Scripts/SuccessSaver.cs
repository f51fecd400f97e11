using UnityEngine;

public class SuccessSaver : MonoBehaviour {

    public static int Levl;
    public int Mlvl;

	// Use this for initialization
	void Start () {
        Levl = Mlvl;
	
	}

    public static void Checker()
    {
        // For example, Levl 3 gives the key Success3, which SuccessMenu shows as unlocked.
        string key = "Success" + Levl;
        
        
        PlayerPrefs.SetInt(key, 1);
       

    }
}
