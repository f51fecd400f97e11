using UnityEngine;
using UnityEngine.UI;

public class Life : MonoBehaviour {
    Text text;
    public GameObject Rocket;
    public AudioClip AlertSound;
    public bool Called;
    // Use this for initialization
    void Start()
    {
        Called = false;
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        text.text = "<color=red>LIFE</color>  :  " +  Player.ActualLife;
        // SFX is called on every frame with one life left, but Called limits the siren to once.
        // Called is reset only in Start.
        if (Player.ActualLife == 1)
        {
            SFX();
        }	
	}
    //Siren sound played if the player is alone
    void SFX()
    {
        if (Called == false)
        {
            GetComponent<AudioSource>().PlayOneShot(AlertSound, 0.5f);
            Called = true;
        }
    }
}
