using UnityEngine;

public class LittleRocksCollision : MonoBehaviour {
    public GameObject ExplosionSFX;
    GameObject MyExplosionSFX;
    public AudioClip[] CollisionSound;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only colliders tagged Obstacles count. The explosion is spawned at this position before
        // this object is destroyed.
        if (collision.gameObject.CompareTag("Obstacles"))
        {
        MyExplosionSFX = Instantiate(ExplosionSFX, this.transform.position, transform.rotation) as GameObject; ;
        Destroy(this.gameObject, 0f);        
        if (VibreurToogle.Vibreur)
        {
            Handheld.Vibrate();
        }
        }

    }

}
