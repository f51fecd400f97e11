/*
 * When this object's 2D trigger touches an Obstacles-tagged collider, it spawns an explosion
 * effect at its own position and destroys itself. It also vibrates the device if
 * VibreurToogle.Vibreur is on.
 */
using UnityEngine;

public class LittleRocksCollision : MonoBehaviour {
    public GameObject ExplosionSFX;
    public AudioClip[] CollisionSound;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Obstacles"))
        {
        Instantiate(ExplosionSFX, this.transform.position, transform.rotation);
        Destroy(this.gameObject, 0f);        
        if (VibreurToogle.Vibreur)
        {
            Handheld.Vibrate();
        }
        }

    }

}
