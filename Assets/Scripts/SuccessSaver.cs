using UnityEngine;

public class SuccessSaver : MonoBehaviour {

    public static int Level;
    public int Mlvl;

	// Use this for initialization
	void Start () {
        Level = Mlvl;
	
	}

    public static void Checker()
    {
        // For example, Level 3 gives the key Success3, which SuccessMenu shows as unlocked.
        string key = "Success" + Level;
        
        
        PlayerPrefs.SetInt(key, 1);
       

    }
}
