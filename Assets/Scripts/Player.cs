using UnityEngine;

public class Player : MonoBehaviour {
    public static bool IsDead;
    public static int ActualLife;
    // Set phase by phase by SpeedChanger
    public static float MaxVelocity;

    // Use this for initialization
    void Start () {
        IsDead = false;
        ActualLife = GetComponentsInChildren<LittleRocksCollision>().Length;
    }

    // Update is called once per frame
    void Update () {
        // Each little rocket still under the Rocket is one life; the player is dead with none
        ActualLife = GetComponentsInChildren<LittleRocksCollision>().Length;
        if (ActualLife == 0)
        {
            IsDead = true;
        }
        //the rocket flies forward at the speed of the current phase
        GetComponent<Rigidbody2D>().velocity = transform.right * MaxVelocity;
    }
}
