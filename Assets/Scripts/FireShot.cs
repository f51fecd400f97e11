using UnityEngine;
using System.Collections;

public class FireShot : MonoBehaviour {
    public static bool LaserReady;
    //the object with LaserForward
    public GameObject Laser;
    public float ReloadTime = 5f;
    public float ShotTime = 1f;

    // Use this for initialization
    void Start () {
        LaserReady = false;
        Laser.SetActive(false);
        StartCoroutine("Reload");
    }

    //fire button: shows the laser for a short time when it is ready
    public void Fire()
    {
        if (LaserReady)
        {
            LaserReady = false;
            StartCoroutine("Shot");
        }
    }

    IEnumerator Shot()
    {
        Laser.SetActive(true);
        yield return new WaitForSeconds(ShotTime);
        Laser.SetActive(false);
        StartCoroutine("Reload");
    }

    IEnumerator Reload()
    {
        yield return new WaitForSeconds(ReloadTime);
        LaserReady = true;
    }
}
