using UnityEngine;

public class Obstacle : MonoBehaviour {
    public Vector2 velocity = new Vector2(-4, 0 );
    public float range = 4;
    public float MinDistanceFromPlayer = 50;
    
    // Use this for initialization
    void Start () {
        //Velocity of rocket
        GetComponent<Rigidbody2D>().velocity = velocity;
        // Places the obstacle MinDistanceFromPlayer to the right of the main camera and lowers it
        // by a random amount up to range. With the defaults and the camera at x 10, it lands at x
        // 60, between 0 and 4 lower.
        transform.position = new Vector3(Camera.main.transform.position.x + MinDistanceFromPlayer, transform.position.y - (range * UnityEngine.Random.value), transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {

        //if player is dead or level is won, kill rockets
        if (Player.IsDead || PlayerEndless.IsDead || WinDetect.Finish)
        {
            Destroy(this.gameObject);
        }
	}

}
